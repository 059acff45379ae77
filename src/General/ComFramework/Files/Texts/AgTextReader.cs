/*
 * Opens a text file for reading through a StreamReader that derived classes reach via the Reader
 * property. Open must precede ReadLine or ReadAll. A failure in any of the three closes the reader
 * before rethrowing, and Dispose also closes it.
 */
using System;
using System.IO;
using System.Text;
using Milavel.General.ComFramework.Utils;

namespace Milavel.General.ComFramework.Files.Texts
{
	///
	///		テキスト入力操作に関する抽象クラスです。
	///
	///		このクラスには、次のメソッドが存在する。
	///			#Open
	///			#Close
	///			#ReadLine
	///			#ReadAll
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
	public abstract class AgTextReader : AgFile, IgTextReader
	{
		/// <summary>
		/// Holds the only reference to the opened FileStream, so closing this reader also closes
		/// the file.
		/// </summary>
		private StreamReader _reader;

		///
		///		コンストラクタです。
		///
		///
		/// <param name="path">
		///		ファイルパスを指定します。
		/// </param>
		/// 
		protected AgTextReader(String path) : this(path, Encoding.Default)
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
		///		文字コードを指定します。
		/// </param>
		///
		protected AgTextReader(String path, Encoding encode) : base(path, encode)
		{
			InitializeInstance();
		}

		///
		///		デストラクタです。
		///
		~AgTextReader()
		{
			Dispose(false);
		}

		///
		///		オブジェクトのディスポーズ処理を行います。
		///
		protected override void DisposeCore(bool disposing)
		{
			// The reader is closed only on an explicit Dispose, not from the finalizer.
			if (disposing)
			{
				TerminateInstance();
			}
			base.DisposeCore(disposing);
		}

		///
		///		テキスト入力操作に関する System.IO.StreamReader を返します。
		///
		protected StreamReader Reader
		{
			get
			{
				return _reader;
			}
		}

		///
		///		テキストファイルを開くメソッドです。
		///		
		///		
		public void Open()
		{
			try
			{
				FileMode mode = FileMode.Open;
				FileAccess access = FileAccess.Read;
				// FileShare.Read lets other readers open the same file while it is held here, but
				// not writers.
				FileShare share = FileShare.Read;
				FileStream fs = new FileStream(Path, mode, access, share);
				_reader = new StreamReader(fs, Encode);
			}
			catch (Exception)
			{
				Close();
				throw;
			}
		}

		///
		///		テキストファイルを閉じるメソッドです。
		///		
		///		
		public void Close()
		{
			// Close is safe to call repeatedly or before Open, because it acts only when a reader
			// exists.
			if (!(_reader == null))
			{
				_reader.Close();
				_reader = null;
			}
		}

		///
		///		テキストファイルから１行を読み込みます。(\n で改行)
		///		
		///		
		public string ReadLine()
		{
			string result = null;

			try
			{
				// At the end of the file StreamReader.ReadLine returns null, and that null is
				// passed on unchanged.
				result = _reader.ReadLine();
			}
			catch (Exception)
			{
				Close();
				result = null;
				throw;
			}

			return result;
		}

		///
		///		テキストファイルを全て読み込みます。
		///		
		///		
		public string ReadAll()
		{
			string result = null;

			try
			{
				// Reads from the current position, so after two ReadLine calls only the remaining
				// lines come back.
				result = _reader.ReadToEnd();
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
			_reader = null;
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
