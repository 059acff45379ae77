/*
 * Wraps one file path in a read-only FileStream plus BinaryReader so that derived readers can pull
 * the whole file as a byte array. Open creates both handles, ReadBytes uses them, and Close
 * releases them, so calls must run Open before ReadBytes. Any failure in Open or ReadBytes closes
 * both handles before rethrowing, and disposing the object also runs Close.
 */
using System;
using System.IO;
using System.Text;
using Milavel.General.ComFramework.Utils;

namespace Milavel.General.ComFramework.Files.Binaries
{
	///
	///		バイナリ入力操作に関する抽象クラスです。
	///
	///		このクラスには、次のメソッドが存在する。
	///			#Open
	///			#Close
	///			#ReadBytes
	///
	///		このクラスには、次のプロパティが存在する。
	///			#FileStream
	///			#BinaryReader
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
	public abstract class AgBinaryReader : AgFile, IgBinaryReader
	{
		/// <summary>
		/// Both handles stay null until Open succeeds, and Close sets them back to null.
		/// </summary>
		private FileStream _fileStream;
		private BinaryReader _binaryReader;

		///
		///		コンストラクタです。
		///
		///
		/// <param name="path">
		///		ファイルパスを指定します。
		/// </param>
		/// 
		protected AgBinaryReader(String path) : this(path, Encoding.Default)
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
		protected AgBinaryReader(String path, Encoding encode) : base(path, encode)
		{
			InitializeInstance();
		}

		///
		///		デストラクタです。
		///
		~AgBinaryReader()
		{
			Dispose(false);
		}

		///
		///		オブジェクトのディスポーズ処理を行います。
		///
		protected override void DisposeCore(bool disposing)
		{
			// Only an explicit Dispose closes the streams; the finalizer path passes false and
			// goes straight to the base cleanup.
			if (disposing)
			{
				TerminateInstance();
			}
			base.DisposeCore(disposing);
		}

		///
		///		バイナリ入力操作に関する System.IO.FileStream を返します。
		///
		protected FileStream FileStream
		{
			get
			{
				return _fileStream;
			}
		}

		///
		///		バイナリ入力操作に関する System.IO.BinaryReader を返します。
		///
		protected BinaryReader BinaryReader
		{
			get
			{
				return _binaryReader;
			}
		}
		
		///
		///		バイナリの入力操作を開始するメソッドです。
		///		
		///		
		public void Open()
		{
			try
			{
				FileMode mode = FileMode.Open;
				FileAccess access = FileAccess.Read;
				// FileMode.Open makes a missing file throw, and no FileShare argument is given
				// here.
				_fileStream = new FileStream(Path, mode, access);
				_binaryReader = new BinaryReader(_fileStream, Encode);
			}
			catch (Exception)
			{
				// Close tolerates a half-built state, such as a stream without a reader, so a
				// failed Open leaves no open handle.
				Close();
				throw;
			}
		}

		///
		///		バイナリの入力操作を終了するメソッドです。
		///		
		public void Close()
		{
			// The reader is closed before the stream it wraps, and the stream field is nulled
			// afterwards whether or not it was still alive.
			if (!(CgInstanceUtil.IsNull(_binaryReader)))
			{
				_binaryReader.Close();
				_binaryReader = null;
			}
			if (CgInstanceUtil.IsAlived(_fileStream))
			{
				_fileStream.Close();
				_fileStream.Dispose();
			}
			_fileStream = null;
		}

		///
		///		バイナリを読み込みます。
		///		
		///		
		public byte[] ReadBytes()
		{
			byte[] result = null;

			try
			{
				// Asks for the full stream length, so right after Open a 10-byte file yields all
				// 10 bytes in one call.
				long length = _binaryReader.BaseStream.Length;
				result = _binaryReader.ReadBytes((int)length);
			}
			catch (Exception)
			{
				Close();
				result = null;
				throw;
			}

			return result;
		}

		/// <summary>
		///		インスタンスハンドルを初期化します。
		/// </summary>
		private void InitializeInstance()
		{
			_fileStream = null;
			_binaryReader = null;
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
