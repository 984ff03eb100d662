namespace Vector.ODXStudio.PluginInterfaces
{
  /// <summary>
  /// Identifiers and values are paired by index. The same idx in GetDataIdentifier and GetDataValue
  /// must refer to one entry.
  /// </summary>
  public interface IDataIdentifierValueProvider
  {
    /// <summary>
    /// Returns the number of data identifiers which provides current data for the
    /// flashprocess. E.g. Security methods and names.
    /// </summary>
    /// <returns></returns>
    int GetNumDataIdentifiers();

    /// <summary>
    /// Get <paramref name="idx"/>'th dataidentifier
    /// </summary>
    /// <param name="idx"></param>
    /// <returns></returns>
    string GetDataIdentifier(int idx);

    /// <summary>
    /// Get <paramref name="idx"/>'th datavalue
    /// </summary>
    /// <param name="idx"></param>
    /// <returns></returns>
    string GetDataValue(int idx);

    /// <summary>
    /// A plugin Host provides all required data to the plugin to allow
    /// further plugin communication
    /// </summary>
    IDataExtractionPluginHost Host { get; set; }
  }
}
