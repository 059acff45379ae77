using System;
using System.Xml;
using System.IO;
using System.Text;
using Milavel.General.ComFramework.Utils;

namespace Milavel.General.ComFramework.Files
{
	///
	///		XMLに関する機能を提供するユーティリティクラスです。
	///
	///		このクラスには、次のメソッドが存在する。
	///			#LoadXmlDocument
	///			#GetValue
	///
	///		このクラスにはプロパティが存在しない。
	///
	/// <remarks>
	///
	///		このクラスは静的なクラスです。
	///
	///			使用方法：
	///				・ 機能集のユーティリティです。
	///
	/// </remarks>
	///
	public static class CgXmlUtil
	{
		///
		///		引数で指定したXMLを XmlDocument に読み込みます。
		///
		///
		/// <param name="path">
		///		ファイルパスを指定します。
		/// </param>
		///
		/// <param name="encode">
		///		使用する文字コードです。
		/// </param>
		///
		/// <return>
		///		読み込んだ結果をXmlDocumentの形式で返却します。
		///		エラー時は null を返します。
		/// </return>
		public static XmlDocument LoadXmlDocument(string path, Encoding encode)
		{
			XmlDocument doc = null;

			try
			{
				// The given encoding is used to read the file, not any encoding declared inside
				// it.
				using (StreamReader reader = new StreamReader(path, encode))
				{
					doc = new XmlDocument();
					doc.Load(reader);
				}
			}
			catch (Exception) { doc = null; }

			return doc;
		}

		
		///
		///		指定されたXPathから値を取得するメソッドです。
		///
		///
		/// <param name="xmlDocument">
		///		指定したXMLDocumentを取得します。
		/// </param>
		///
		/// <param name="xpath">
		///		Xpathを指定します。
		/// </param>
		///
		/// <return>
		///		Xpathから取得した値を返します。
		///		取得できなかった場合は、null を返します。
		/// </return>
		///
		public static string GetValue(System.Xml.XmlDocument xmlDocument, string xpath)
		{
			var doc = (System.Xml.XmlDocument)xmlDocument;
			var xml = (string)xpath;
			// A null document throws here; unlike the load method, this one does not catch it.
			var node = doc.SelectSingleNode(xml);
			if (!(CgInstanceUtil.IsNull(node)))
			{
				// Value is null for element nodes, so an XPath ending in text() or @attr is needed
				// to get text.
				return node.Value;
			}
			return null;
		}
	}
}
