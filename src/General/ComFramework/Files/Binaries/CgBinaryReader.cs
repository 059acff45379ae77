using System.Text;
using Milavel.General.ComFramework.Utils;

namespace Milavel.General.ComFramework.Files.Binaries
{
	///
	///		バイナリ入力操作クラスです。
	///
	///		このクラスには、次のメソッドが存在する。
	///			#Open
	///			#Close
	///			#ReadBytes
	///
	///.	このクラスは、IgBinaryReader派生クラスです。
	///			IgBinaryReaderで定義されているメソッド、プロパティをご参考ください。
	///
	public class CgBinaryReader : AgBinaryReader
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
		public CgBinaryReader(string path) : this(path, Encoding.Default)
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
		public CgBinaryReader(string path, Encoding encode) : base(path, encode)
		{
			// Empty hook; the stream and reader handles were already cleared in the base
			// constructor.
			InitializeInstance();
		}

		///
		///		デストラクタです。
		///
		~CgBinaryReader()
		{
			// Finalization passes false, so the file is not closed from here; call Close or
			// Dispose.
			Dispose(false);
		}

		private void InitializeInstance()
		{
		}
	}
}
