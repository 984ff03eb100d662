using System;
using System.Xml.Serialization;

namespace Vector.ODXStudio.PluginInterfaces
{
  /// <summary>
  /// Summary of Core.Common.SyntaxCheckManager for element name and attribute value
  /// </summary>
  [Serializable]
  public class SyntaxCheckElementProperty
  {
    /// <summary>
    /// Defines an attribute name and its value for a specific element
    /// </summary>
    public SyntaxCheckElementProperty()
    {
    }

    /// <summary>
    /// Attribute (property) name
    /// </summary>
    [XmlElement(ElementName="Name")]
    public String Name { get; set; }

    /// <summary>
    /// Attribute (property) value
    /// </summary>
    [XmlElement(ElementName="Value")]
    public String Value { get; set; }
  }


  /// <summary>
  /// Passes required data of a specific element to the plugin to perform the syntax check
  /// </summary>
  [Serializable]
  [XmlRoot("SyntaxCheckElementData")]
  public class SyntaxCheckElementData
  {
    /// <summary>
    /// Sets the version before XmlSerializer fills the properties, so an XML file without a version
    /// attribute keeps "1.0".
    /// </summary>
    public SyntaxCheckElementData()
    {
      MyVersion = "1.0";
    }

    /// <summary>
    /// Assembly version
    /// </summary>
    [XmlAttribute("version")]
    public string MyVersion { get; set; }

    /// <summary>
    /// String representation of the element's path
    /// </summary>
    [XmlElement(ElementName="ElementPath")]
    public string ElementPath{ get; set; }

    /// <summary>
    /// Property values of the element to check
    /// </summary>
    [XmlArray(ElementName="ElementProperties")]
    [XmlArrayItem(ElementName="ElementProperty",Type=typeof(SyntaxCheckElementProperty))]
    public SyntaxCheckElementProperty[] SyntaxCheckElementProperties {get;set;}
}

}
