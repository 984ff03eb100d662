using System;
using System.Xml.Serialization;

namespace Vector.ODXStudio.PluginInterfaces
{
  /// <summary>
  /// Representation of Core.Common.SyntaxCheckManager.SyntaxCheckInternalItem
  /// </summary>
  [Serializable]
  public class SyntaxCheckSummaryItem
  {
    /// <summary>
    /// Allowed item severities
    /// </summary>
    public enum ItemSeverity
    {
      /// <summary>
      /// Listed in ascending severity. Severity is serialized by name, so any reordering affects
      /// only numeric comparisons, not the XML.
      /// </summary>
      Info,
      Warning,
      Error,
      Critical
    }

    /// <summary>
    /// Defines a summary item for a syntax check interation
    /// </summary>
    public SyntaxCheckSummaryItem()
    {
    }

    /// <summary>
    /// Defines the severity of the item
    /// </summary>
    [XmlAttribute("Severity")]
    public ItemSeverity Severity { get; set; }

    /// <summary>
    /// String representation of the item category
    /// </summary>
    [XmlElement(ElementName="Category")]
    public string Category { get; set; }

    /// <summary>
    /// String representation of the item context
    /// </summary>
    [XmlElement(ElementName="Context")]
    public string Context { get; set; }

    /// <summary>
    /// String representation of the item's summary
    /// </summary>
    [XmlElement(ElementName="Summary")]
    public string Summary { get; set; }
  }

  /// <summary>
  /// Summary of Core.Common.SyntaxCheckManager.DataModelChildSyntaxItems
  /// </summary>
  [Serializable]
  [XmlRoot("SyntaxCheckSummary")]
  public class SyntaxCheckSummary
  {
    /// <summary>
    /// Defines a summary for a syntax check iteration. Syntax Checkers can use this summary to display their
    /// own formatted summary to the user.
    /// </summary>
    public SyntaxCheckSummary()
    {
      // Set here so summaries built in code always carry a version. Deserialized XML overrides it.
      MyVersion = "1.0";
    }

    /// <summary>
    /// Assembly version
    /// </summary>
    [XmlAttribute("version")]
    public string MyVersion { get; set; }

    /// <summary>
    /// Collection of summaries for each database element that has been checked
    /// </summary>
    [XmlArray(ElementName="SyntaxCheckSummaryItems")]
    [XmlArrayItem(ElementName="SyntaxCheckSummaryItem",Type=typeof(SyntaxCheckSummaryItem))]
    public SyntaxCheckSummaryItem[] SyntaxCheckSummaryItems {get;set;}
  }
}
