/*
 * Shows a dialog whose caption and read-only rich text come from the constructor, closes on the
 * button, and hands a clicked link's text to Process.Start.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Milavel.Solution.Project.OperationReport.Main.UIs.Mains {
	public partial class CpVersionForm : Form {

		public CpVersionForm(string title, string message) : base() {
			// This must run first: _rtbMessage is created here and is null until then.
			InitializeComponent();

			this.Text = title;
			_rtbMessage.Text = message;
		}

		#region "スタイル定義"
		#endregion

		#region "スタイル・カテゴリ定義"
		#endregion

		#region "スタイル・変数定義"
		#endregion

		#region "メッセージ定義"
		#endregion

		#region "ローカル定数"
		#endregion

		#region "イベント"
		/// <summary>
		/// [クリックイベント] 「閉じる」 ボタン
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _btn_Click(object sender, EventArgs e) {
			this.Close();
		}
		#endregion

		#region "その他プライベートメソッド"
		#endregion
		private void rtb_LinkClicked(object sender, LinkClickedEventArgs e) {
			//  クリックしたURIを既定のブラウザで開く　　
			var process = new Process();
			process.StartInfo.FileName = e.LinkText;
			process.Start();
		}
	}
}
