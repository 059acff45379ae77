/*
 * Declares a streaming XML file writer. Open takes a System.Xml Formatting and an indent size, and
 * start and end calls bracket the root and nested elements. WriteElement overloads write an
 * element in one call with zero, one, two or a list of attributes.
 */
namespace Milavel.General.ComFramework.Files.Xmls
{
  using System;
  using System.Collections.Generic;
  using System.Xml;

  public interface IgXmlWriter : IgFile
  {
    void Open( Formatting formatting, Int32 indent );
    void Close();
    void WriteStartRoot( String root );
    void WriteEndRoot();
    void WriteStartElement( String element );
    void WriteEndElement();
    void WriteAttribute( String attribute, String value );
    void WriteElement( String element, String value );
    void WriteElement( String element, String attribute, String value );
    void WriteElement( String element, String attribute1, String value1, String attribute2, String value2 );
    void WriteElement( String element, List<KeyValuePair<String, String>> attributeValuePairs );
  }
}
