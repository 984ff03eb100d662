namespace Vector.ODXStudio.PluginInterfaces
{
	/// <summary>
	/// Combines processing with identifier export, so methods and keys can be listed through
	/// IDataIdentifierValueProvider.
	/// </summary>
	public interface ISecurityEncryptionCompressionPlugin: IPlugin, IDataIdentifierValueProvider
	{
    /// <summary>
    /// Check if the plugin supports the given flash process (Vds,Ccp,..)
    /// </summary>
    /// <param name="flashProcessName">Name of the flash process</param>
    /// <returns>True if supported, false otherwise</returns>
    bool SupportsFlashProcess(string flashProcessName);

    /// <summary>
    /// Process dataformat input file
    /// The FlashDataFilePath will be overwritten by the processed dataformat file with default extension
    /// See <see cref="Vector.ODXStudio.IO.DataFormat.FlashDataUtilities.GetDefaultFlashDataFilePath()"/>
    /// </summary>
    /// <param name="flashDataFilePathIn">path to the input file</param>
    /// <param name="dataFormat">one of the format names supported by Vector.ODXStudio.IO.DataFormat.FlashData</param>
    /// <param name="securityPluginSegmentInfo"></param>
    /// <param name="secMethod"></param>
    /// <param name="secKey">security key as hex-string</param>
    /// <param name="encryptCompressMethod">encryption method to use. Default "AES-128/CBC" for symmetric encryption.</param>
    /// <param name="encKey">encryption key as hex-string</param>
    /// <param name="encIv">encryption iv as hex-string</param>
    /// <param name="tempDir">temporary directory. files will be cleaned up automatically.</param>
    /// <param name="flashDataFilePathOut">path to the flash data output file by plugin. Will overwrite flashDataFilePathIn then.</param>
    /// <param name="dataFormatOut">name of the output dataformat as in <paramref name="dataFormat"/></param>
    /// <param name="crcOnCompressedData">
    /// <para>false: CRC computed on the uncompressed data (recommended)</para>
    /// <para>true:  CRC computed on the compressed data</para>
    /// </param>
    /// <param name="silent">show message dialogs or not</param>
    /// <returns>true on success, false otherwise</returns>
    bool ProcessData(string flashDataFilePathIn, string dataFormat, string securityPluginSegmentInfo, string secMethod,
      string secKey, string encryptCompressMethod, string encKey, string encIv, string tempDir, 
      ref string flashDataFilePathOut, string dataFormatOut, bool crcOnCompressedData, bool silent);

    /// <summary>
    /// Specialses ProcessData to allow computing all file in batch mode at once
    /// </summary>
    /// <param name="flashwareIndex">starting flashware index</param>
    /// <param name="flashDataFilePathIn"></param>
    /// <param name="dataFormat"></param>
    /// <param name="securityPluginSegmentInfo"></param>
    /// <param name="secMethod"></param>
    /// <param name="secKey"></param>
    /// <param name="encryptCompressMethod"></param>
    /// <param name="tempDir"></param>
    /// <param name="flashDataFilePathOut"></param>
    /// <param name="dataFormatOut"></param>
    /// <returns></returns>
    bool ProcessDataBatch(int flashwareIndex, string flashDataFilePathIn, string dataFormat, string securityPluginSegmentInfo, string secMethod,
      string secKey, string encryptCompressMethod, string tempDir, 
      ref string flashDataFilePathOut, string dataFormatOut);
  }
}
