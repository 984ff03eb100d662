/*
 * Checks the XML form of each host-plugin data contract by serializing objects with XmlSerializer
 * into strings, inspecting that text with XDocument for root names, version attributes, element
 * order and omitted or empty elements, and reading the same text back. ToXml and FromXml are the
 * only path to and from XML, so each assertion on a read-back value also depends on the written
 * form. Tests are grouped by contract, and the last one checks the severity order that the
 * example's CheckSummary compares against.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using Xunit;

namespace Vector.ODXStudio.PluginInterfaces.Tests
{
  /// <summary>
  /// Each data contract crosses between host and plugin as an XML string written and read by
  /// XmlSerializer; these tests go through that same path.
  /// </summary>
  public class ContractXmlTests
  {
    /// <summary>
    /// Writes into a StringWriter so the result is the complete document as one string, ready for
    /// both XDocument.Parse and FromXml.
    /// </summary>
    private static string ToXml<T>(T value)
    {
      var writer = new StringWriter();
      new XmlSerializer(typeof(T)).Serialize(writer, value);
      return writer.ToString();
    }

    /// <summary>
    /// Bad text or a value out of range for its field makes Deserialize throw
    /// InvalidOperationException, which the negative address test expects.
    /// </summary>
    private static T FromXml<T>(string xml)
    {
      return (T)new XmlSerializer(typeof(T)).Deserialize(new StringReader(xml));
    }

    // Job 1: menu/toolbar definitions returned by ICodingRulePlugin.GetPluginItemInfo

    [Fact]
    public void CodingRulePluginItemInfo_RoundTripsWithVersionAndItemElementOrder()
    {
      // The menu item sets neither Name nor Tooltip, so its written elements show what unset
      // fields produce.
      var info = new CodingRulePluginItemInfo
      {
        ToolbarItems = new[] { new MenuOrToolbarItem { FunctionID = 7, TransferData = true, Name = "Check", Tooltip = "Run check" } },
        MenuItems = new[] { new MenuOrToolbarItem { FunctionID = 8, DisplayReturnedData = true } },
        FileSaveFunctionItem = new PluginFunctionBase { FunctionID = 9 }
      };

      string xml = ToXml(info);
      var root = XDocument.Parse(xml).Root;
      Assert.Equal("CodingRulePluginItemInfo", root.Name.LocalName);
      Assert.Equal("1.0", (string)root.Attribute("version"));
      // The expected order is the order the contract writes child elements; a reader that depends
      // on position breaks if that order changes.
      var menuItem = root.Element("MenuItems").Element("MenuItem");
      Assert.Equal(new[] { "FunctionID", "TransferData", "DisplayReturnedData", "Name", "Tooltip" },
        menuItem.Elements().Select(e => e.Name.LocalName));
      // Name is written although the test never set it, and it reads as empty text.
      Assert.Equal("", (string)menuItem.Element("Name"));

      var back = FromXml<CodingRulePluginItemInfo>(xml);
      var toolbarItem = Assert.Single(back.ToolbarItems);
      // DisplayReturnedData was not set on the toolbar item, so false here confirms that an unset
      // flag reads back as false.
      Assert.Equal((7, true, false, "Check", "Run check"),
        (toolbarItem.FunctionID, toolbarItem.TransferData, toolbarItem.DisplayReturnedData, toolbarItem.Name, toolbarItem.Tooltip));
      Assert.True(Assert.Single(back.MenuItems).DisplayReturnedData);
      Assert.Equal(9, back.FileSaveFunctionItem.FunctionID);
    }

    [Fact]
    public void CodingRulePluginItemInfo_OmitsNullArrayButWritesEmptyWrapperForZeroLength()
    {
      // Only MenuItems is set, and to a zero-length array, so each of the three members below
      // shows a different case.
      var root = XDocument.Parse(ToXml(new CodingRulePluginItemInfo { MenuItems = new MenuOrToolbarItem[0] })).Root;

      // A null array or object leaves no element at all, while a zero-length array still writes
      // its wrapper with no children.
      Assert.Null(root.Element("ToolbarItems"));
      Assert.False(root.Element("MenuItems").HasElements);
      Assert.Null(root.Element("FileSaveFunctionItem"));
    }

    // Job 2: the securityPluginSegmentInfo string of ISecurityPlugin.ComputeSecurity and ProcessData

    [Fact]
    public void SecurityPluginSegmentInfo_RoundTripsFullUlongRangeWithVersion2()
    {
      // The first segment uses ulong.MaxValue, 18446744073709551615, to prove the full unsigned
      // range survives the round trip; the second sets only StartAddress.
      var info = new SecurityPluginSegmentInfo
      {
        SecurityPluginSegments = new[]
        {
          new SecurityPluginSegment { StartAddress = ulong.MaxValue, CompressedSize = 16, TargetAddress = 0x8000, UncompressedSize = 32, EncryptCompressMethod = "AES-128/CBC" },
          new SecurityPluginSegment { StartAddress = 0x100 }
        }
      };

      string xml = ToXml(info);
      var root = XDocument.Parse(xml).Root;
      Assert.Equal("2.0", (string)root.Attribute("version"));
      var segments = root.Element("SecurityPluginSegments").Elements("SecurityPluginSegment").ToList();
      Assert.Equal("AES-128/CBC", (string)segments[0].Element("EncryptCompressMethod"));
      // An unset EncryptCompressMethod is null, so its element is left out and reads back as null.
      Assert.Null(segments[1].Element("EncryptCompressMethod"));

      var back = FromXml<SecurityPluginSegmentInfo>(xml).SecurityPluginSegments;
      Assert.Equal((ulong.MaxValue, 16UL, 0x8000UL, 32UL, "AES-128/CBC"),
        (back[0].StartAddress, back[0].CompressedSize, back[0].TargetAddress, back[0].UncompressedSize, back[0].EncryptCompressMethod));
      Assert.Null(back[1].EncryptCompressMethod);
    }

    [Fact]
    public void SecurityPluginSegmentInfo_NullArrayIsOmittedAndNegativeAddressFailsToRead()
    {
      Assert.Null(XDocument.Parse(ToXml(new SecurityPluginSegmentInfo())).Root.Element("SecurityPluginSegments"));

      // -1 cannot be parsed as an unsigned address, so reading this text fails instead of wrapping
      // around.
      const string xml = "<SecurityPluginSegmentInfo version=\"2.0\"><SecurityPluginSegments><SecurityPluginSegment>"
        + "<StartAddress>-1</StartAddress></SecurityPluginSegment></SecurityPluginSegments></SecurityPluginSegmentInfo>";
      Assert.Throws<InvalidOperationException>(() => FromXml<SecurityPluginSegmentInfo>(xml));
    }

    // Job 3: de-registration info handed back by ISyntaxCheckerPlugin.Configure

    [Fact]
    public void SyntaxCheckDeRegisterInfo_RoundTripsItemsUnderTheirWrittenNames()
    {
      var info = new SyntaxCheckDeRegisterInfo
      {
        SyntaxCheckDeRegisterItems = new[]
        {
          new SyntaxCheckDeRegisterItem { Type = SyntaxCheckDeRegisterItem.DeRegisterType.AttributeName, Value = "SHORT-NAME" },
          new SyntaxCheckDeRegisterItem { Type = SyntaxCheckDeRegisterItem.DeRegisterType.ElementPath, Value = "ECU/DIAG-COMM" }
        }
      };

      string xml = ToXml(info);
      var root = XDocument.Parse(xml).Root;
      Assert.Equal("1.0", (string)root.Attribute("version"));
      // Items are looked up under the element name exactly as the contract writes it, so this line
      // fails if that name changes.
      var items = root.Element("SyntaxCheckDeRegisterItems").Elements("SyntaxCheckDeRgisterItem").ToList();
      // Type is written as an attribute holding the enum member's name, not its number.
      Assert.Equal(new[] { "AttributeName", "ElementPath" }, items.Select(i => (string)i.Attribute("Type")));

      var back = FromXml<SyntaxCheckDeRegisterInfo>(xml).SyntaxCheckDeRegisterItems;
      Assert.Equal(SyntaxCheckDeRegisterItem.DeRegisterType.ElementPath, back[1].Type);
      Assert.Equal("ECU/DIAG-COMM", back[1].Value);
    }

    [Fact]
    public void SyntaxCheckDeRegisterInfo_VersionReadFromXmlReplacesDefault()
    {
      // A version attribute in the incoming XML replaces the default that MyVersion otherwise
      // keeps.
      Assert.Equal("2.1", FromXml<SyntaxCheckDeRegisterInfo>("<SyntaxCheckDeRegisterInfo version=\"2.1\" />").MyVersion);
    }

    // Job 4: element data passed to ISyntaxCheckerPlugin.CheckElement

    [Fact]
    public void SyntaxCheckElementData_ReadsPathAndPropertiesAndKeepsDefaultVersion()
    {
      const string xml = "<SyntaxCheckElementData><ElementPath>ECU/SERVICE</ElementPath><ElementProperties>"
        + "<ElementProperty><Name>SHORT-NAME</Name><Value>ReadDid</Value></ElementProperty>"
        + "<ElementProperty><Name>LONG-NAME</Name><Value /></ElementProperty></ElementProperties></SyntaxCheckElementData>";

      var data = FromXml<SyntaxCheckElementData>(xml);

      // The XML carries no version attribute, so MyVersion stays at its default.
      Assert.Equal("1.0", data.MyVersion);
      Assert.Equal("ECU/SERVICE", data.ElementPath);
      // The empty <Value /> becomes "", which the example checker's IsNullOrEmpty test catches as
      // an empty value.
      Assert.Equal(new[] { ("SHORT-NAME", "ReadDid"), ("LONG-NAME", "") },
        data.SyntaxCheckElementProperties.Select(p => (p.Name, p.Value)));
    }

    // Job 5: summary handed back by ISyntaxCheckerPlugin.CheckSummary

    [Fact]
    public void SyntaxCheckSummary_RoundTripsWithSeverityByName()
    {
      var summary = new SyntaxCheckSummary
      {
        SyntaxCheckSummaryItems = new[]
        {
          new SyntaxCheckSummaryItem { Severity = SyntaxCheckSummaryItem.ItemSeverity.Critical, Category = "LONG-NAME", Context = "ECU/SERVICE", Summary = "Empty value" }
        }
      };

      string xml = ToXml(summary);
      var item = XDocument.Parse(xml).Root.Element("SyntaxCheckSummaryItems").Element("SyntaxCheckSummaryItem");
      // Severity appears as an attribute with the enum name, so hosts read "Critical" rather than
      // a number.
      Assert.Equal("Critical", (string)item.Attribute("Severity"));

      var back = Assert.Single(FromXml<SyntaxCheckSummary>(xml).SyntaxCheckSummaryItems);
      Assert.Equal((SyntaxCheckSummaryItem.ItemSeverity.Critical, "LONG-NAME", "ECU/SERVICE", "Empty value"),
        (back.Severity, back.Category, back.Context, back.Summary));
    }

    [Fact]
    public void SyntaxCheckSummaryItem_SeveritiesAscend()
    {
      // The example's CheckSummary passes only items below Error, so reordering these members
      // would change which findings fail a check.
      Assert.True(SyntaxCheckSummaryItem.ItemSeverity.Info < SyntaxCheckSummaryItem.ItemSeverity.Warning);
      Assert.True(SyntaxCheckSummaryItem.ItemSeverity.Warning < SyntaxCheckSummaryItem.ItemSeverity.Error);
      Assert.True(SyntaxCheckSummaryItem.ItemSeverity.Error < SyntaxCheckSummaryItem.ItemSeverity.Critical);
    }
  }
}
