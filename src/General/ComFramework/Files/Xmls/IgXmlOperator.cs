/*
 * Declares an XML document wrapper, addressed by XPath, with an IsOpen flag. Open, Reopen, Save
 * and Close wrap the node lookups and the string value reads and writes.
 */
namespace Milavel.General.ComFramework.Files.Xmls
{
  using System;
  using System.Xml;

  public interface IgXmlOperator : IgFile
  {
    #region プロパティー

    Boolean IsOpen { get; }

    #endregion

    #region メソッド

    void Open();
    void Reopen();
    void Save();
    void Close();

    XmlNode GetNode( String xpath );
    XmlNode GetNode( XmlNode node, String xpath );
    XmlNodeList GetNodes( XmlNode node, String xpath );
    XmlNodeList GetNodes( String xpath );

    /// <summary>
    /// Each lookup has a form relative to a given node and a form from the whole document, and the
    /// def overloads take a fallback string.
    /// </summary>
    String GetValue( XmlNode node, String xpath );
    String GetValue( XmlNode node, String xpath, String def );
    String GetValue( String xpath );
    String GetValue( String xpath, String def );

    Boolean SetValue( XmlNode node, String xpath, String value );
    Boolean SetValue( String xpath, String value );

    #endregion
  }
}
