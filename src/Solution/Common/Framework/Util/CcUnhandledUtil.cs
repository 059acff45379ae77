/*
 * Routes exceptions left unhandled on Windows Forms UI threads to one handler that shows an error
 * dialog, writes a fatal log entry and then exits the application. SetUnhandledHandler belongs at
 * startup before any form is created, since SetUnhandledExceptionMode throws once windows exist on
 * the thread.
 */
using System;
using System.Windows.Forms;

namespace Milavel.Solution.Common.Framework.Util
{
	/// <summary>
	/// 未取扱エラーユーティリティ
	/// アプリケーション内で何らかの理由で未処理のままとなった
	/// 全てのスレッドの未処理例外
	/// 特に、メインスレッドの例外の処理する。
	/// 補足：　
	/// Ｃ＃には、２種類の未処理例外がある。　
	/// ●マネージドスレッドでの未処理例外（Application.ThreadException イベント）　
	/// ●メインスレッド以外のスレッドでの未処理例外（UnhandledExceptionイベント）
	/// <para>I/Oのエラーなどでアプリケーションの処理が不可能になった場合に
	/// アプリケーションの終了処理を行います。</para>
	/// </summary>
	public static class CcUnhandledUtil
	{
		//--------------------------------------------------------------
		// Private Methods
		//--------------------------------------------------------------
		/// <summary>
		/// 集中的な未処理の例外ハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private static void OnUnhandledException(object sender, System.Threading.ThreadExceptionEventArgs e)
		{
			HandleException(e.Exception);
		}

		//--------------------------------------------------------------
		// Interface Methods
		//--------------------------------------------------------------
		/// <summary>
		/// 未取扱エラーハンドラを設定します。
		/// </summary>
		public static void SetUnhandledHandler()
		{
			// I/Oエラーのなどハンドルを捉えたエラー
			Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
			// 未取扱エラーの発生時、このメカニズムで処理する
			Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(OnUnhandledException);
		}
		/// <summary>
		/// 未取扱エラーを処理する
		/// <para>エラー表示を行い終了する</para>
		/// </summary>
		/// <param name="exception">エラーオブジェクト</param>
		private static void HandleException(Exception exception)
		{
			// The empty catch keeps a failure while showing or logging from escaping the handler,
			// so Exit in finally still runs.
			try
			{
				// 情報管理
				General.WinFramework.Applications.Informations.IgInformationManager inforMgr =
					General.WinFramework.Applications.Informations.CgInformationManager.Global;
				General.WinFramework.Applications.Informations.IgInformationProvider inforPro =
					inforMgr.Provider;

				// タイトル
				string caption = inforPro.ApplicationName;

				General.WinFramework.Utils.CgMsgBoxUtil.ShowApplicationError(exception);

				// ロガー
				General.ComFramework.Loggers.IgLogger logger =
					General.ComFramework.Loggers.CgLogManager.Global[Definitions.CcConstUtil.LOG_KEY];
				// Uses the logger stored under LOG_KEY, which CcConstUtil sets to the application
				// path.
				logger.WriteFatal(exception);
			}
			catch (Exception)
			{
			}
			finally
			{
				// Exit runs whether or not the display and logging succeeded, so an unhandled UI
				// exception never lets the application carry on.
				Application.Exit();
			}
		}
	}
}
