namespace Vector.ODXStudio.PluginInterfaces
{
  /// <summary>
  /// Index-based access: valid idx values are 0 to GetNumDataIdentifiers() - 1.
  /// </summary>
  public interface IDataExtractionPluginHost
  {
    /// <summary>
    /// Returns the number of data identifiers which serve as input data for the current
    /// flash operation.
    /// E.g. SecurityPlugin SecurityMethods or EncryptionCompressionPlugin EncryptionKeys.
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
  }
}
