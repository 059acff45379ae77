using System;
using System.IO;
using System.Text;
using Milavel.General.ComFramework.Utils;

namespace Milavel.General.ComFramework.Files.Texts
{
	///
	///		テキスト出力操作に関する抽象クラスです。
	///
	///		このクラスには、次のメソッドが存在する。
	///			#Open
	///			#Close
	///			#WriteLine
	///			#WriteAll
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
	public abstract class AgTextWriter : AgFile, IgTextWriter
	{
		private StreamWriter _writer;

		///
		///		コンストラクタです。
		///
		///
		/// <param name="path">
		///		ファイルパスを指定します。
		/// </param>
		/// 
		protected AgTextWriter(String path) : this(path, Encoding.Default)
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
		protected AgTextWriter(String path, Encoding encode) : base(path, encode)
		{
			InitializeInstance();
		}

		///
		///		デストラクタです。
		///
		~AgTextWriter()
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
		///		テキスト出力操作に関する System.IO.StreamWriter を返します。
		///
		protected StreamWriter Writer
		{
			get
			{
				return _writer;
			}
		}

		///
		///		テキストファイルを開くメソッドです。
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
				FileMode mode = (isAppend) ? FileMode.Append : FileMode.Create;
				FileAccess access = FileAccess.Write;
                FileShare share = FileShare.Read;
				FileStream fs = new FileStream(Path, mode, access, share);
				// A new file gets a byte-order mark if the encoding writes one; appended text does
				// not add another.
				_writer = new StreamWriter(fs, Encode);
			}
			catch (Exception)
			{
				Close();
				throw;
			}
		}
		
		///
		///		書き込んだ結果のテキストファイルを閉じるメソッドです。
		///		
		///		
		public void Close()
		{
			if (!(_writer == null))
			{
				_writer.Close();
				_writer = null;
			}
		}

		///
		///		テキストファイルに１行の文字列を書き込みます。
		///		
		///		
		public void WriteLine(string text)
		{
			try
			{
				_writer.WriteLine(text);
				// Flushing after each write puts the text on disk without waiting for Close.
				_writer.Flush();
			}
			catch (Exception)
			{
				Close();
				throw;
			}
		}

		///
		///		テキストファイルに複数行の文字列を全て書き込みます。
		///		
		///		
		public void WriteAll(string text)
		{
			try
			{
				_writer.Write(text);
				_writer.Flush();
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
			_writer = null;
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
