using System;
using System.Xml;
using System.IO;
using System.Text;
using System.Collections.Generic;
using Milavel.General.ComFramework.Utils;

namespace Milavel.General.ComFramework.Files.Xmls
{
	///
	///		XML出力操作に関する抽象クラスです。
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
	public abstract class AgXmlWriter : AgFile, IgXmlWriter
	{
		private XmlTextWriter	_xmlTextWriter;

		///
		///		コンストラクタです。
		///
		///
		/// <param name="path">
		///		ファイルパスを指定します。
		/// </param>
		/// 
		protected AgXmlWriter(string path) : this(path, Encoding.Default)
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
		protected AgXmlWriter(string path, Encoding encode) : base(path, encode)
		{
			InitializeInstance();
		}

		///
		///		デストラクタです。
		///
		~AgXmlWriter()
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
		///		XmlTextWriter を返します。
		///
		protected XmlTextWriter Writer
		{
			get
			{
				return _xmlTextWriter;
			}
		}

		///
		///		XMLファイルを開くメソッドです。
		///
		public void Open(System.Xml.Formatting formatting, int indent)
		{
			try
			{
				// XmlTextWriter creates or truncates the file at Path at once.
				_xmlTextWriter = new XmlTextWriter(Path, Encode);
				_xmlTextWriter.Formatting = formatting;
				_xmlTextWriter.Indentation = indent;
			}
			catch (Exception)
			{
				// Releases a partly built writer before the exception is rethrown.
				Close();
				throw;
			}
		}

		///
		///		XMLファイルの操作を閉じるメソッドです。
		///		
		///		
		public void Close()
		{
			if (!(CgInstanceUtil.IsNull(_xmlTextWriter)))
			{
				// Closing the writer flushes it and releases the file; calling Close twice is
				// harmless because the field is cleared.
				_xmlTextWriter.Close();
				_xmlTextWriter = null;
			}
		}

		///
		///		XMLファイルに対する、<XmlTopNode>部分に対しての
		///		文字列を挿入するメソッドです。
		///		
		///		
		public void WriteStartRoot(string root)
		{
			// WriteStartDocument writes the XML declaration, so call this once, first, after Open.
			_xmlTextWriter.WriteStartDocument();
			_xmlTextWriter.WriteStartElement(root);
		}

		///
		///		XMLファイルに対する、</XmlTopNode>部分に対しての
		///		文字列を挿入するメソッドです。
		///		
		///		
		public void WriteEndRoot()
		{
			_xmlTextWriter.WriteEndElement();
			// WriteEndDocument also closes any elements still open.
			_xmlTextWriter.WriteEndDocument();
		}

		///
		///		XMLファイルに対する、
		///		<xxxxxx></xxxxxx>の、<xxxxxx>部分の文字列を挿入するメソッドです。
		///		
		///		
		/// <param name="element">
		///		値をｘｘｘｘｘｘｘｘとして
		///		<xxxxxx>部分に挿入するデータを指定します。
		///	</param>
		///		
		///		
		public void WriteStartElement(string element)
		{
			_xmlTextWriter.WriteStartElement(element);
		}
		
		///
		///		XMLファイルに対する、
		///		<xxxxxx></xxxxxx>の、</xxxxxx>部分の文字列を挿入するメソッドです。
		///		
		///		
		public void WriteEndElement()
		{
			_xmlTextWriter.WriteEndElement();
		}
		
		///
		///		XMLファイルに対する挿入対象エレメントを指定して
		///		<xxxxxx AAA='000'></xxxxxx>のような、
		///		属性を付与するメソッドです。
		///		
		///		
		/// <param name="attribute">
		///		<xxxxxx AAAAAAA='000'>の属性値を指定します。
		///	</param>
		///
		/// <param name="value">
		///		<xxxxxx AAAAAAAA=000'>のデータ部分の値を指定します。
		///	</param>
		public void WriteAttribute(string attribute, string value)
		{
			_xmlTextWriter.WriteAttributeString(attribute, value);
		}
		
		///
		///		XMLファイルに対する挿入対象エレメントを指定して
		///		<xxxxxx></xxxxxx>部分に文字列を挿入するメソッドです。
		///		
		///		
		/// <param name="element">
		///		値をｘｘｘｘｘｘｘｘとして
		///		<xxxxxx>部分に挿入するデータを指定します。
		///	</param>
		///
		/// <param name="value">
		///		<xxxxxx>ABCDEFG</xxxxxx>のデータ部分の値を指定します。
		///	</param>
		///		
		///		
		public void WriteElement(string element, string value)
		{
			_xmlTextWriter.WriteStartElement(element);
			// WriteValue escapes markup characters in the text.
			_xmlTextWriter.WriteValue(value);
			_xmlTextWriter.WriteEndElement();
		}
		
		///
		///		XMLファイルに対する挿入対象エレメントを指定して
		///		<xxxxxx></xxxxxx>部分に属性を付与するメソッドです。
		///		
		///		
		/// <param name="element">
		///		値をｘｘｘｘｘｘｘｘとして
		///		<xxxxxx>部分に挿入するデータを指定します。
		///	</param>
		///
		/// <param name="attribute">
		///		属性を指定します。
		///	</param>
		///
		/// <param name="value">
		///		属性の値を指定します。
		///	</param>
		///		
		///		
		public void WriteElement(string element, string attribute, string value)
		{
			_xmlTextWriter.WriteStartElement(element);
			_xmlTextWriter.WriteAttributeString(attribute, value);
			_xmlTextWriter.WriteEndElement();
		}
		
		///
		///		XMLファイルに対する挿入対象エレメントを指定して
		///		<xxxxxx></xxxxxx>部分に属性を付与するメソッドです。
		///		
		///		
		/// <param name="element">
		///		値をｘｘｘｘｘｘｘｘとして
		///		<xxxxxx>部分に挿入するデータを指定します。
		///	</param>
		///
		/// <param name="attribute1">
		///		属性を指定します。
		///	</param>
		///
		/// <param name="value1">
		///		属性の値を指定します。
		///	</param>
		///		
		///		
		/// <param name="attribute2">
		///		属性を指定します。
		///	</param>
		///
		/// <param name="value2">
		///		属性の値を指定します。
		///	</param>
		///		
		///		
		public void WriteElement(string element,
								string attribute1,
								string value1,
								string attribute2,
								string value2
			)
		{
			_xmlTextWriter.WriteStartElement(element);
			_xmlTextWriter.WriteAttributeString(attribute1, value1);
			_xmlTextWriter.WriteAttributeString(attribute2, value2);
			_xmlTextWriter.WriteEndElement();
		}

		///
		///		XMLファイルに対する挿入対象エレメントを指定して
		///		<xxxxxx></xxxxxx>部分に属性を付与するメソッドです。
		///		
		///		
		/// <param name="element">
		///		値をｘｘｘｘｘｘｘｘとして
		///		<xxxxxx>部分に挿入するデータを指定します。
		///	</param>
		///
		/// <param name="attributeValuePairs">
		///		属性と値のプロパティリストを指定します。
		///	</param>
		///		
		///		
		public void WriteElement(string element, List<KeyValuePair<string, string>> attributeValuePairs)
		{
			var pairs = attributeValuePairs;
			
			_xmlTextWriter.WriteStartElement(element);
			
			// Attributes are written in list order; a duplicate name makes the writer throw.
			for (int length = pairs.Count, cnt = 0; cnt < length; cnt++)
			{
				var pair = pairs[cnt];
				_xmlTextWriter.WriteAttributeString(pair.Key, pair.Value);
			}

			_xmlTextWriter.WriteEndElement();
		}

		/// <summary>
		///		インスタンスハンドルを初期化します。
		/// </summary>
		private void InitializeInstance()
		{
			_xmlTextWriter = null;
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
