namespace Milavel.General.ComFramework.Files.Xmls
{
	///
	///		XML操作に関するクラスです。
	///
	///		
	///.	このクラスは、AgXmlOperator派生クラスです。
	///			AgXmlOperatorで定義されているメソッド、プロパティをご参考ください。
	///
	public class CgXmlOperator : AgXmlOperator
	{
		///
		///		コンストラクタです。
		///
		///
		/// <param name="path">
		///		XMLファイルのパスを指定します。
		/// </param>
		/// 
		public CgXmlOperator(string path) : this(path, System.Text.Encoding.Default)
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
		public CgXmlOperator(string path, System.Text.Encoding encode) : base(path, encode)
		{
			// Each class has its own private InitializeInstance; this one is empty, and the base
			// class's method has already run.
			InitializeInstance();
		}

		///
		///		デストラクタです。
		///
		~CgXmlOperator()
		{
			// The finalizer passes false, so the managed handles are not touched during
			// finalization.
			Dispose(false);
		}

		private void InitializeInstance()
		{
		}
	}
}
