namespace Vector.ODXStudio.PluginInterfaces
{
	/// <summary>
	/// Not derived from IDataIdentifierValueProvider, so it declares its own Host property and gets
	/// identifiers only through the host.
	/// </summary>
	public interface ISecurityPlugin: IPlugin
	{
    /// <summary>
    /// Compute security for the parsed flash data file. The output data will be placed into
    /// the compare table and can be retrieved using corresponding functions.
    /// </summary>
    /// <param name="flashDataFilePath">Path to flash data file in<see cref="Vector.ODXStudio.IO.DataFormat.FlashDataUtilities.GetDefaultFlashDataFilePath()"/></param>
    /// <param name="dataFormat">The default data format to write</param>
    /// <param name="securityPluginSegmentInfo"></param>
    /// <param name="key">Security key as binary hex-string</param>
    /// <param name="method">Algorithm name used to compute security. E.g. RSA/PKCS#1 v1.5+SHA-256 or CMAC/AES-128</param>
    /// <param name="keyUsed">Security key being used. This can be a encrypted key if needed like golden masters</param>
    /// <param name="crc">32Bit crc on data entries</param>
    /// <param name="signature">(a)synchronous signature of the data entries</param>
    /// <param name="silent">Displayed message boxes or error dialogs?</param>
    /// <returns></returns>
    bool ComputeSecurity(string flashDataFilePath, string dataFormat, string securityPluginSegmentInfo, string key, string method, out string keyUsed, out string crc, out string signature,
      bool silent);
 
    /// <summary>
    /// A plugin Host provides all required data to the plugin to allow
    /// further plugin communication
    /// </summary>
    IDataExtractionPluginHost Host { get; set; }
	}
}
