namespace Milavel.General.ComFramework.Files.Xmls
{
	///
	///		XML出力操作に関するクラスです。
	///
	///		このクラスには、次のメソッドが存在する。
	///		・Open
	///		・Close
	///		・WriteStartRoot
	///		・WriteEndRoot
	///		・WriteStartElement
	///		・WriteEndElement
	///		・WriteAttribute
	///		・WriteElement
	///
	public class CgXmlWriter : AgXmlWriter
	{
		///
		///		コンストラクタです。
		///
		///
		/// <param name="path">
		///		XMLファイルのパスを指定します。
		/// </param>
		/// 
		public CgXmlWriter(string path) : this(path, System.Text.Encoding.Default)
		{
		}

		///
		///		コンストラクタです。
		///
		///
		/// <param name="path">
		///		XMLファイルのパスを指定します。
		/// </param>
		///
		/// <param name="encode">
		///		文字コードを指定します。
		/// </param>
		///
		public CgXmlWriter(string path, System.Text.Encoding encode) : base(path, encode)
		{
			// Empty hook; the writer handle was already cleared in the base constructor.
			InitializeInstance();
		}

		///
		///		デストラクタです。
		///
		~CgXmlWriter()
		{
			// Finalization passes false, so TerminateInstance is skipped and the writer is not
			// closed from here.
			Dispose(false);
		}

		private void InitializeInstance()
		{
		}
	}
}
