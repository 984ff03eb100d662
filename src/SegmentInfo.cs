/*
 * Describes memory segments as an XML document rooted at SecurityPluginSegmentInfo, which holds a
 * version attribute and an array of SecurityPluginSegment entries. Each segment pairs a start
 * address and a target address with a compressed size, an uncompressed size and the name of its
 * encryption/compression method.
 */
using System.Xml.Serialization;

namespace Vector.ODXStudio.PluginInterfaces
{
  [System.Serializable]
  public class SecurityPluginSegment
	{
	  public SecurityPluginSegment() { }

		/// <summary>
		/// Addresses and sizes are 64-bit unsigned, so values above the 32-bit range fit, but
		/// negative values cannot be stored.
		/// </summary>
		private ulong mStartAddress;
	  [XmlElement(ElementName = "StartAddress")]
	  public ulong StartAddress
	  {
	    get { return mStartAddress; }
	    set { mStartAddress = value; }
	  }

		private ulong mCompressedSize;
	  [XmlElement(ElementName = "CompressedSize")]
	  public ulong CompressedSize
	  {
	    get { return mCompressedSize; }
	    set { mCompressedSize = value; }
	  }

		private ulong mTargetAddress;
	  [XmlElement(ElementName = "TargetAddress")]
	  public ulong TargetAddress
	  {
	    get { return mTargetAddress; }
	    set { mTargetAddress = value; }
	  }

		private ulong mUncompressedSize;
	  [XmlElement(ElementName = "UncompressedSize")]
	  public ulong UncompressedSize
	  {
	    get { return mUncompressedSize; }
	    set { mUncompressedSize = value; }
	  }

		private string mEncryptCompressMethod;
    [XmlElement(ElementName = "EncryptCompressMethod")]
    public string EncryptCompressMethod
    {
      get { return mEncryptCompressMethod;}
      set { mEncryptCompressMethod = value; }
    }
	}

  [XmlRoot("SecurityPluginSegmentInfo")]
  public class SecurityPluginSegmentInfo
	{
		/// <summary>
		/// This defaults to 2.0 for objects created in code; the property is virtual so a derived
		/// class can report a different version.
		/// </summary>
		private string myVersion = "2.0";
    /// <summary>
    /// This is null until assigned, so readers must handle a document with no segment list.
    /// </summary>
    private SecurityPluginSegment[] mSecurityPluginSegments;

    [XmlAttribute("version")]
    public virtual string MyVersion
    {
      get { return myVersion; }
      set { myVersion = value; }
    }

    [XmlArray(ElementName = "SecurityPluginSegments")]
    [XmlArrayItem(ElementName = "SecurityPluginSegment", Type = typeof(SecurityPluginSegment))]
    public SecurityPluginSegment[] SecurityPluginSegments
    {
      get { return mSecurityPluginSegments; }
      set { mSecurityPluginSegments = value; }
    }
	}
}
