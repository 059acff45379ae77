using System;
using System.IO;
using System.Text;
using Milavel.General.ComFramework.Utils;

namespace Milavel.General.ComFramework.Files.Binaries
{
	///
	///		バイナリ出力操作に関する抽象クラスです。
	///
	///		このクラスには、次のメソッドが存在する。
	///			#Open
	///			#Close
	///			#WriteBytes
	///
	///		このクラスには、次のプロパティが存在する。
	///			#FileStream
	///			#BinaryWriter
	///
	///		注意：
	///			・ 派生クラスでインスタンスイニシャライズ／ターミネイトメソッド
	///				を実装する場合は、スコープをprivateにすること。
	///
	///					理由：
	///						インスタンスイニシャライズ／ターミネイトの呼出しレベルは
	///						この抽象クラスで制御するため、派生クラスで実装したメソッドが
	///						誤って呼び出された場合、外部から存在そのものが視認できないよう
	///						になる。
	///	
	public abstract class AgBinaryWriter : AgFile, IgBinaryWriter
	{
		private FileStream _fileStream;
		private BinaryWriter _binaryWriter;

		///
		///		コンストラクタです。
		///
		///
		/// <param name="path">
		///		ファイルパスを指定します。
		/// </param>
		/// 
		protected AgBinaryWriter(String path) : this(path, Encoding.Default)
		{
		}

		///
		///		コンストラクタです。
		///
		///
		/// <param name="path">
		///		ファイルパスを指定します。
		/// </param>
		///
		/// <param name="encode">
		///		利用するエンコードを指定します。
		/// </param>
		///
		protected AgBinaryWriter(String path, Encoding encode) : base(path, encode)
		{
			InitializeInstance();
		}

		///
		///		デストラクタです。
		///
		~AgBinaryWriter()
		{
			Dispose(false);
		}

		///
		///		オブジェクトのディスポーズ処理を行います。
		///
		protected override void DisposeCore(bool disposing)
		{
			if (disposing)
			{
				TerminateInstance();
			}
			base.DisposeCore(disposing);
		}

		///
		///		バイナリ出力操作に関する System.IO.FileStream を返します。
		///
		protected FileStream FileStream
		{
			get
			{
				return _fileStream;
			}
		}

		///
		///		バイナリ出力操作に関する System.IO.BinaryWriter を返します。
		///
		protected BinaryWriter BinaryWriter
		{
			get
			{
				return _binaryWriter;
			}
		}


		///
		///		バイナリの書き込み操作を開始するメソッドです。
		/// 
		///	<param name="isAppend">
		///		存在するファイルに対して、
		///		「上書き or 追記」 かを指定します。
		///			true は、「追記」
		///			false は、「上書き」 となります。
		///	</param>
		///		
		///		
		public void Open(bool isAppend)
		{
			try
			{
				// 追記 or 上書き
				FileMode mode = FileMode.Create;
				// Append creates a missing file; Create truncates an existing one.
				if (isAppend) mode = FileMode.Append;

				FileAccess access = FileAccess.Write;
				_fileStream = new FileStream(Path, mode, access);
				// This BinaryWriter uses its default encoding; Encode is not passed on.
				_binaryWriter = new BinaryWriter(_fileStream);
			}
			catch (Exception)
			{
				Close();
				throw;
			}
		}

		///
		///		バイナリの書き込み操作を終了するメソッドです。
		///		
		public void Close()
		{
			if (!(CgInstanceUtil.IsNull(_binaryWriter)))
			{
				_binaryWriter.Close();
				_binaryWriter = null;
			}
			if (CgInstanceUtil.IsAlived(_fileStream))
			{
				_fileStream.Close();
				// A second Close or Dispose on the stream is allowed; the field is then cleared so
				// Close can run again.
				_fileStream.Dispose();
			}
			_fileStream = null;
		}

		///
		///		バイナリデータを書き込みます。
		///		
		///		
		public void WriteBytes(byte[] bytes)
		{
			try
			{
				_binaryWriter.Write(bytes);
				// Flushing after each write puts the bytes on disk without waiting for Close.
				_binaryWriter.Flush();
			}
			catch (Exception)
			{
				Close();
				throw;
			}
		}

		/// <summary>
		///		インスタンスハンドルを初期化します。
		/// </summary>
		private void InitializeInstance()
		{
			_fileStream = null;
			_binaryWriter = null;
		}

		/// <summary>
		///		インスタンスハンドルを終了します。
		/// </summary>
		private void TerminateInstance()
		{
			Close();
		}
	}
}
