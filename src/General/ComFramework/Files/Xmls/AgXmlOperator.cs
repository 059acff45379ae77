using System;
using System.Xml;
using System.IO;
using System.Text;
using Milavel.General.ComFramework.Utils;

namespace Milavel.General.ComFramework.Files.Xmls
{
	///
	///		XML操作に関する抽象クラスです。
	///
	///		このクラスには、次のメソッドが存在する。
	///			#Open
	///			#Reopen
	///			#Save
	///			#Close
	///			#GetNode
	///			#GetNodes
	///			#GetValue
	///			#SetValue
	///		このクラスには、次のプロパティが存在する。
	///			#IsOpen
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
	public abstract class AgXmlOperator : AgFile, IgXmlOperator
	{
		private XmlDocument _xmlDocument;

		///
		///		コンストラクタです。
		///
		///
		/// <param name="path">
		///		ファイルパスを指定します。
		/// </param>
		/// 
		protected AgXmlOperator(String path) : this(path, Encoding.Default)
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
		protected AgXmlOperator(String path, Encoding encode) : base(path, encode)
		{
			InitializeInstance();
		}

		///
		///		デストラクタです。
		///
		~AgXmlOperator()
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
		///		XMLドキュメントをオープンしているかを判定します。
		///
		///
		/// <return>
		///		オープンしている場合は true を、
		///		そうでない場合、false を返します。
		/// </return>
		///
		public bool IsOpen
		{
			get
			{
				// Open exactly when a document has been loaded; Close sets it back to null.
				return !(CgInstanceUtil.IsNull(_xmlDocument));
			}
		}

		///
		///		読み込んだXMLドキュメントを提供します。
		///
		///
		/// <value>
		///		XMLDocument を返します。
		/// </value>
		///
		protected XmlDocument XmlDocument
		{
			get
			{
				return _xmlDocument;
			}
		}

		///
		///		XMLファイルを開き、データをXMLDocumentに読み込むメソッドです。
		///
		public void Open()
		{
			// A second Open on an open instance does nothing, so Reopen must Close first to reload
			// the file.
			if (!IsOpen)
			{
				try
				{
					using (StreamReader sr = new StreamReader(Path, Encode))
					{
						_xmlDocument = new XmlDocument();
						_xmlDocument.Load(sr);
					}
				}
				catch (Exception)
				{
					// A failed load leaves no half-read document behind before the exception is
					// rethrown.
					Close();
					throw;
				}
			}
		}

		///
		///		XMLファイルを再度開き、データをXMLDocumentに読み込むメソッドです。
		///
		public void Reopen()
		{
			Close();
			Open();
		}

		///
		///		XmlDocument の内容をファイルに保存するメソッドです。
		///
		public void Save()
		{
			try
			{
				// Saves with the document's own declaration, not the Encode given to the
				// constructor; throws if nothing is open.
				_xmlDocument.Save(Path);
			}
			catch (Exception)
			{
				throw;
			}
			
		}

		///
		///		XMLファイルの操作を閉じるメソッドです。
		///		
		public void Close()
		{
			// Only drops the in-memory document; unsaved edits are lost.
			_xmlDocument = null;
		}

		///
		///		指定したパスの XmlNode を返します。
		///
		///		
		/// <param name="xpath">
		///		XPath を指定します。
		/// </param>
		///
		/// <return>
		///		指定したパスの値を返します。
		///		該当するものがない場合は、null を返します。
		/// </return>
		///
		public XmlNode GetNode(string xpath)
		{
			// Throws if the document is not open; unlike the overload taking a node, this one does
			// not catch.
			return _xmlDocument.SelectSingleNode(xpath);
		}

		///
		///		指定した XMLNode の、指定したパスの XmlNode を返します。
		///
		///		
		/// <param name="node">
		///		XmlNode を指定します。
		/// </param>
		///
		/// <param name="xpath">
		///		XPath を指定します。
		/// </param>
		///
		/// <return>
		///		指定したパスの値を返します。
		///		該当するものがない場合は、null を返します。
		///		エラー時は null を返します。
		/// </return>
		///
		public XmlNode GetNode(XmlNode node, string xpath)
		{
			XmlNode retNode = null;
			
			try
			{
				retNode = node.SelectSingleNode(xpath);
			}
			catch (Exception)
			{
				retNode = null;
			}

			return retNode;
		}

		///
		///		指定したパスの指定したパスの複数のXmlNodeListを返します。
		///
		///
		/// <param name="node">
		///		XmlNode を指定します。
		/// </param>
		///
		/// <param name="xpath">
		///		XPath を指定します。
		/// </param>
		///
		/// <return>
		///		指定したパスの値を返します。
		/// </return>
		///		
		public XmlNodeList GetNodes(XmlNode node, string xpath)
		{
			return node.SelectNodes(xpath);
		}

		///
		///		指定したパスの指定したパスの複数のXmlNodeListを返します。
		///
		///
		/// <param name="xpath">
		///		XPath を指定します。
		/// </param>
		///
		/// <return>
		///		指定したパスの値を返します。
		/// </return>
		///		
		public XmlNodeList GetNodes(string xpath)
		{
			return _xmlDocument.SelectNodes(xpath);
		}

		///
		///		指定した XMLNode の、指定したパスの文字列データを返します。
		///
		///		
		/// <param name="node">
		///		XmlNode を指定します。
		/// </param>
		///
		/// <param name="xpath">
		///		XPath を指定します。
		/// </param>
		///
		/// <return>
		///		指定したパスの値を返します。
		///		該当するものがない場合は、null を返します。
		///		エラー時は、nullを返します。
		/// </return>
		///
		public string GetValue(XmlNode node, string xpath)
		{
			string retStr = null;

			try
			{
				XmlNode retNode = node.SelectSingleNode(xpath);

				if (!(CgInstanceUtil.IsNull(retNode)))
				{
					// Element nodes have a null Value, so the XPath must select text or an
					// attribute.
					retStr = retNode.Value;
				}
			}
			catch (Exception) { retStr = null; }

			return retStr;
		}

		///
		///		指定した XMLNode の、指定したパスの文字列データを返します。
		///
		///		
		/// <param name="node">
		///		XmlNode を指定します。
		/// </param>
		///
		/// <param name="xpath">
		///		XPath を指定します。
		/// </param>
		///
		/// <param name="def">
		///		Null値の時は、def値が返ってきます。
		/// </param>
		///		
		/// <return>
		///		指定したパスの値を返します。
		///		該当するものがない場合は、def を返します。
		///		エラー時は、defを返します。
		/// </return>
		///
		public string GetValue(XmlNode node, string xpath, string def)
		{
			string strValue = GetValue(node, xpath);

			// Missing nodes, element nodes and errors all give null, so all of them fall back to
			// def.
			if(CgInstanceUtil.IsNull(strValue))
			{
				return def;
			}
			return strValue;
		}

		///
		///		指定したパスの文字列データを返します。
		///
		///
		/// <param name="xpath">
		///		XPath を指定します。
		/// </param>
		///
		/// <return>
		///		XPath 先の文字列を返します。
		///		エラー時は、nullを返します。
		/// </return>
		///
		public string GetValue(string xpath)
		{
			string retStr = null;

			try
			{
				XmlNode retNode = _xmlDocument.SelectSingleNode(xpath);


				if (!(CgInstanceUtil.IsNull(retNode)))
				{
					retStr = retNode.Value;
				}
			}
			catch (Exception)
			{
				retStr = null;
			}

			return retStr;
		}

		///
		///		指定したパスの文字列データを返します。
		///
		/// <param name="xpath">
		///		XPath を指定します。
		/// </param>
		///
		/// <param name="def">
		///		Null値の時は、def値が返ってきます。
		/// </param>
		///		
		/// <return>
		///		XPath 先の文字列を返します。
		///		エラー時は、defを返します。
		/// </return>
		///
		public string GetValue(string xpath, string def)
		{
			string strValue = GetValue(xpath);

			if(CgInstanceUtil.IsNull(strValue))
			{
				return def;
			}
			return strValue;
		}

		///
		///		指定した XMLNode の、指定したパスの文字列データを設定します。
		///
		///		
		/// <param name="node">
		///		XmlNode を指定します。
		/// </param>
		///
		/// <param name="xpath">
		///		XPath を指定します。
		/// </param>
		///
		/// <param name="value">
		///		指定のパスに設定する値を指定します。
		/// </param>
		///
		/// <return>
		///		指定したパスの値を代入できた場合は true を、
		///		そうでない場合は false を返します。
		///		エラー時はfalseを返します。
		/// </return>
		///
		public bool SetValue(XmlNode node, string xpath, string value)
		{
			bool ret = false;

			try
			{
				XmlNode selectedNode = node.SelectSingleNode(xpath);

				ret = !(CgInstanceUtil.IsNull(selectedNode));

				if (ret)
				{
					// Setting Value on an element node throws and is reported as false; select
					// text() or an attribute.
					selectedNode.Value = value;
				}

			}
			catch (Exception)
			{
				ret = false;
			}

			return ret;
		}

		///
		///		指定したパスのXmlNodeにバリューを挿入します。
		///		
		///		
		/// <param name="xpath">
		///		XPath を指定します。
		/// </param>
		///
		/// <param name="value">
		///		指定のパスに設定する値を指定します。
		/// </param>
		///		
		/// <return>
		///		指定したパスの値を代入できた場合は true を、
		///		そうでない場合は false を返します。
		///		エラー時は false を返します。
		/// </return>
		///
		public bool SetValue(string xpath, string value)
		{
			bool ret = false;

			try
			{
				// Changes stay in memory until Save is called.
				XmlNode selectedNode = _xmlDocument.SelectSingleNode(xpath);

				ret = !(CgInstanceUtil.IsNull(selectedNode));

				if (ret)
				{
					selectedNode.Value = value;
				}

			}
			catch (Exception)
			{
				ret = false;
			}

			return ret;
		}

		/// <summary>
		///		インスタンスハンドルを初期化します。
		/// </summary>
		private void InitializeInstance()
		{
			_xmlDocument = null;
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
