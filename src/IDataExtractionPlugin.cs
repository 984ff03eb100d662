namespace Vector.ODXStudio.PluginInterfaces
{
  /// <summary>
  /// The identifier accessors come from IDataIdentifierValueProvider, and their values reflect the
  /// last ParseFlashData call.
  /// </summary>
  public interface IDataExtractionPlugin: IPlugin, IDataIdentifierValueProvider
  {
    /// <summary>
    /// Process the parsed flash data comparison table of the loaded database
    /// </summary>
    /// <param name="flashDataFilePath">Path to flash data file in<see cref="Vector.ODXStudio.IO.DataFormat.FlashDataUtilities.GetDefaultFlashDataFilePath()"/></param>
    /// <returns>Returned data entries of <see cref="Vector.ODXStudio.PluginInterfaces.IDataExtractionPlugin.GetDataIdentifier(System.Int32)"/> and <see cref="Vector.ODXStudio.PluginInterfaces.IDataExtractionPlugin.GetDataValue(System.Int32)"/></returns>
    bool ParseFlashData(string flashDataFilePath, string flashQualifier);
  }
}
