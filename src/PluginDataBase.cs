/*
 * Holds the XML-serializable description of a coding rule plugin's toolbar buttons, menu items and
 * file-save function. CodingRulePluginItemInfo is the document root. Its two arrays hold
 * MenuOrToolbarItem entries, which add a name and tooltip to the function settings inherited from
 * PluginFunctionBase. FileSaveFunctionItem uses the base settings alone. Each property is a plain
 * get/set over a backing field, so XML reads and writes go through them.
 */
using System.Xml.Serialization;

namespace Vector.ODXStudio.PluginInterfaces
{
  /// <summary>
  /// Common data for menu items (see CodingRulePluginItemInfo)
  /// </summary>
  [System.Serializable]
  public class PluginFunctionBase
  {
    /// <summary>
    /// Constructor
    /// </summary>
    public PluginFunctionBase()
    {
    }

    private int mFunctionID;
    /// <summary>
    /// Defines the ID of the function that will be called when a button/menu item is clicked
    /// </summary>
    [XmlElement(ElementName = "FunctionID")]
    public int FunctionID
    {
      get { return mFunctionID; }
      set { mFunctionID = value; }
    }

    private bool mTransferData;
    [XmlElement(ElementName = "TransferData")]
    public bool TransferData
    {
      get { return mTransferData; }
      set { mTransferData = value; }
    }

    private bool mDisplayReturnedData;
    [XmlElement(ElementName="DisplayReturnedData")]
    public bool DisplayReturnedData
    {
      get { return mDisplayReturnedData; }
      set { mDisplayReturnedData = value; }
    }
  }

  public class MenuOrToolbarItem : PluginFunctionBase
  {
    #region public members

    /// <summary>
    /// These start as empty strings rather than null, so an item built in code has a Name and
    /// Tooltip even if they are never set.
    /// </summary>
    private string mName = "";
    private string mTooltip = "";
    
    [XmlElement(ElementName="Name")]
    public string Name
    {
      get { return mName; }
      set { mName = value; }
    }

    [XmlElement(ElementName="Tooltip")]
    public string Tooltip
    {
      get { return mTooltip; }
      set {mTooltip = value;}
    }
    #endregion
  }

  /// <summary>
  /// Stores all menu/button definitions for Coding Rule plugins
  /// </summary>
  [XmlRoot("CodingRulePluginItemInfo")]
  public class CodingRulePluginItemInfo
  {
    /// <summary>
    /// This is the default for objects created in code; when deserializing, a version attribute in
    /// the XML replaces it.
    /// </summary>
    private string myVersion = "1.0";

    /// <summary>
    /// Both arrays stay null until assigned, so consumers must handle a missing ToolbarItems or
    /// MenuItems list.
    /// </summary>
    private MenuOrToolbarItem [] mToolbarItems;
    private MenuOrToolbarItem [] mMenuItems;
    private PluginFunctionBase mFileSaveFunctionItem;

    [XmlAttribute("version")]
    public string MyVersion
    {
      get { return myVersion; }
      set { myVersion = value; }
    }

    [XmlArray(ElementName="ToolbarItems")]
    [XmlArrayItem(ElementName="ToolbarItem", Type = typeof(MenuOrToolbarItem))]
    public MenuOrToolbarItem [] ToolbarItems
    {
      get { return mToolbarItems; }
      set { mToolbarItems = value; }
    }

    [XmlArray(ElementName="MenuItems")]
    [XmlArrayItem(ElementName="MenuItem", Type = typeof(MenuOrToolbarItem))]
    public MenuOrToolbarItem [] MenuItems
    {
      get { return mMenuItems; }
      set { mMenuItems = value; }
    }

    /// <summary>
    /// This is typed as the base class, so it carries only FunctionID, TransferData and
    /// DisplayReturnedData, without Name or Tooltip.
    /// </summary>
    [XmlElement("FileSaveFunctionItem")]
    public PluginFunctionBase FileSaveFunctionItem
    {
      get { return mFileSaveFunctionItem; }
      set { mFileSaveFunctionItem = value; }
    }
  }
}
