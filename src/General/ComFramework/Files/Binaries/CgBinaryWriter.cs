using System.Text;

namespace Milavel.General.ComFramework.Files.Binaries
{
	///
	///		バイナリ出力操作クラスです。
	///
	///		このクラスには、次のメソッドが存在する。
	///			#Open
	///			#Close
	///			#WriteBytes
	///
	///.	このクラスは、IgBinaryWriter派生クラスです。
	///			IgBinaryWriterで定義されているメソッド、プロパティをご参考ください。
	///
	public class CgBinaryWriter : AgBinaryWriter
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
		public CgBinaryWriter(string path) : this(path, Encoding.Default)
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
		public CgBinaryWriter(string path, Encoding encode) : base(path, encode)
		{
			// Empty hook; the stream and writer handles were already cleared in the base
			// constructor.
			InitializeInstance();
		}

		///
		///		デストラクタです。
		///
		~CgBinaryWriter()
		{
			// Finalization passes false, so buffered bytes are not flushed from here; call Close
			// or Dispose.
			Dispose(false);
		}

		private void InitializeInstance()
		{
		}
	}
}
