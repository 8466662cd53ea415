using System.Xml.Serialization;
using Alrotra.Telegrams.RS.Base;
using Alrotra.Telegrams.RS.Common;

namespace Telnelin.RS6045.Telegrams
{
/// <summary>
/// Request that asks the device to start alignment. The constructor sets the only operation the
/// enum defines.
/// </summary>
public class TeleAlignDeviceReq : TeleRequest
{

	/// <summary>
	/// Consturctor for a request to start to align a device  <see cref="XmlDataContent.Operation"/> opStart
	/// </summary>
	public TeleAlignDeviceReq ()
		: base ((ushort) eTeleCmd.AlignDeviceReq)
	{
		m_xmlContent = new XmlDataContent ();
		Content.Operation = XmlDataContent.eOperation.opStart;
	}


	/// <summary>
	/// Xml data container
	/// </summary>
	public XmlDataContent Content
	{
		get { return m_xmlContent; }
	}

	/// <summary>
	/// Sends the XML content as the telegram body.
	/// </summary>
	public override byte[] Serialize ()
	{
		return base.Serialize (m_xmlContent);
	}

	#region XmlData
	/// <summary>
	/// The root name and the XmlEnum names below form the wire text. Renaming the C# members leaves
	/// the XML unchanged, but changing these attributes does not.
	/// </summary>
	[XmlRoot ("AlignDevice")]
	public class XmlDataContent
	{
		public enum eOperation
		{
			/// <summary>
			/// Written to the XML as "start", not as the member name.
			/// </summary>
			[XmlEnum(Name="start")]
			opStart
		}
        
		private eOperation m_operation;

        /// <summary>
        /// Maps enum <see cref="eOperation.opStart"/> to XML
        /// </summary>
		[XmlElement ("Operation")]
		public eOperation Operation
		{
			get { return m_operation; }
			set { m_operation = value; }
		}
	}
	#endregion
	XmlDataContent m_xmlContent;
} 
}
