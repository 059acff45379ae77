using System.Text;

namespace Milavel.General.ComFramework.Files.Texts
{
	/// <summary>
	///		テキスト出力操作クラスです。
	///
	///		このクラスには、次のメソッドが存在する。
	///			#Open
	///			#Close
	///			#WriteLine
	///			#WriteAll
	///
	///	このクラスは、IgTextWriter派生クラスです。
	///		インターフェース IgTextWriter で定義されているメソッド・プロパティをご参考ください。
	///
	/// </summary>
	///
	public class CgTextWriter : AgTextWriter
	{
		///
		///		コンストラクタです。
		///
		///
		/// <param name="path">
		///		正規化（フルパス化）されているパスを受け取ります。
		///		但し、フォルダしか存在しないパスのファイルにアクセスできないので、
		///		正規化をＣＦｉｌｅＵｔｉｌの正規化を使用する場合は、
		///		正規化前にそのパスにディレクトリがあるかを確認してください。
		/// </param>
		/// 
		public CgTextWriter(string path) : this(path, Encoding.Default)
		{
		}

		///
		///		コンストラクタです。
		///
		///
		/// <param name="path">
		///		ファイルパスを指定します。
		///		正規化（フルパス化）されているパスを受け取ります。
		///		但し、フォルダしか存在しないパスのファイルにアクセスできないので、
		///		正規化をＣＦｉｌｅＵｔｉｌの正規化を使用する場合は、
		///		正規化前にそのパスにディレクトリがあるかを確認してください。
		/// </param>
		///
		/// <param name="encode">
		///		文字コードを指定します。
		/// </param>
		///
		public CgTextWriter(string path, Encoding encode) : base(path, encode)
		{
			// Empty hook; the writer handle was already cleared in the base constructor.
			InitializeInstance();
		}

		///
		///		デストラクタです。
		///
		~CgTextWriter()
		{
			// Finalization passes false, so buffered text is not flushed from here; call Close or
			// Dispose.
			Dispose(false);
		}

		private void InitializeInstance()
		{
		}
	}
}
