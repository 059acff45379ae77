using System.Text;

namespace Milavel.General.ComFramework.Files.Texts
{
	///
	///		テキスト入力操作クラスです。
	///
	///		このクラスには、次のメソッドが存在する。
	///			#Open
	///			#Close
	///			#ReadLine
	///			#ReadAll
	///
	///.	このクラスは、IgTextReader派生クラスです。
	///			IgTextReaderで定義されているメソッド、プロパティをご参考ください。
	///
	public class CgTextReader : AgTextReader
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
		public CgTextReader(string path) : this(path, Encoding.Default)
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
		public CgTextReader(string path, Encoding encode) : base(path, encode)
		{
			// Empty hook; the reader handle was already cleared in the base constructor.
			InitializeInstance();
		}

		///
		///		デストラクタです。
		///
		~CgTextReader()
		{
			// Finalization passes false, so TerminateInstance is skipped and the file is not
			// closed from here.
			Dispose(false);
		}

		private void InitializeInstance()
		{
		}
	}
}
