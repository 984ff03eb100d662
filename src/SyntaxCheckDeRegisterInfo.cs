using System;
using System.Xml.Serialization;

namespace Vector.ODXStudio.PluginInterfaces
{
  /// <summary>
  /// Summary of Core.Common.SyntaxCheckManager for a specific object
  /// </summary>
  [Serializable]
  public class SyntaxCheckDeRegisterItem
  {
    /// <summary>
    /// Defines the element type to de-register for syntax check events
    /// </summary>
    public SyntaxCheckDeRegisterItem()
    {
    }

    /// <summary>
    /// Allowed de-register types
    /// </summary>
    public enum DeRegisterType
    {
      /// <summary>
      /// The enum is serialized by member name, so renaming a member breaks XML written by the
      /// other side. Reordering members keeps the names and changes only the numeric values.
      /// </summary>
      AttributeName,
      ElementType,
      ElementPath
    }

    /// <summary>
    /// De-Register type
    /// </summary>
    [XmlAttribute("Type")]
    public DeRegisterType Type { get; set; }

    /// <summary>
    /// De-Register value
    /// </summary>
    [XmlElement(ElementName="Value")]
    public string Value { get; set; }
  }


  /// <summary>
  /// Defines all elements to de-register from syntax check events
  /// </summary>
  [Serializable]
  [XmlRoot("SyntaxCheckDeRegisterInfo")]
  public class SyntaxCheckDeRegisterInfo
  {
    /// <summary>
    /// The version is set in the constructor so a newly built object always serializes it.
    /// Deserialization then replaces it with the version in the XML.
    /// </summary>
    public SyntaxCheckDeRegisterInfo()
    {
      MyVersion = "1.0";
    }

    /// <summary>
    /// Assembly version
    /// </summary>
    [XmlAttribute("version")]
    public String MyVersion { get; set; }

    /// <summary>
    /// Defines all elements to de-register from syntax check events
    /// </summary>
    [XmlArray(ElementName="SyntaxCheckDeRegisterItems")]
    [XmlArrayItem(ElementName="SyntaxCheckDeRgisterItem", Type = typeof(SyntaxCheckDeRegisterItem))]
    public SyntaxCheckDeRegisterItem [] SyntaxCheckDeRegisterItems { get; set; }
  }
}
