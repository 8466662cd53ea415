using System.Xml;
using System.Xml.Serialization;
using Alrotra.Telegrams.RS.Base;
using Alrotra.Telegrams.RS.Common;

namespace Telnelin.RS6045.Telegrams
{
/// <summary>
/// Ip parameter response
/// </summary>
public class TeleFbIpParamRes : TeleResponse
{
	/// <summary>
	/// <see cref="TeleResponse(ushort)"/>
	/// </summary>
	public TeleFbIpParamRes ()
		: base ((ushort) eTeleCmd.FbIpParamRes)
	{
	}


	/// <summary>
	/// XML data container
	/// </summary>
	public XmlDataContent Content
	{
		get { return m_xmlContent; }
	}

	/// <summary>
	/// <see cref="TeleBase.Deserialize(byte[])"/>
	/// </summary>
	public override void Deserialize (byte [] data)
	{
		// Replaces the content on every call. Content stays null until a reply has been
		// deserialized.
		m_xmlContent = base.Deserialize<XmlDataContent> (data);
	}

	/// <summary>
	/// XML container
	/// </summary>
	[XmlRoot ("IpParameter")]
	public class XmlDataContent
	{
		/// <summary>
		/// Element names come from the XmlElement attributes, not from the property names.
		/// </summary>
		private bool m_ipDynamic;
		/// <summary>
		/// The strings default to empty, so an element missing from the reply reads as "" rather
		/// than null.
		/// </summary>
		private string m_ipAddress = "";
		private string m_ipSubnet = "";
		private string m_ipGateway = "";
		private string m_ipDnsAdr = "";

		/// <summary>
		/// <see cref="m_ipDynamic"/>
		/// </summary>
		[XmlElement ("IpDynamic")]
		public bool IpDynamic
		{
			get { return m_ipDynamic; }
			set { m_ipDynamic = value; }
		}
        
		/// <summary>
		/// <see cref="m_ipAddress"/>
		/// </summary>
		[XmlElement ("IpAdr")]
		public string IpAdr
		{
			get { return m_ipAddress; }
			// The address strings are stored as received, with no format check.
			set { m_ipAddress = value; }
		}

		/// <summary>
		/// <see cref="m_ipSubnet"/>
		/// </summary>
		[XmlElement ("IpSubnetMask")]
		public string IpSubnetMask
		{
			get { return m_ipSubnet; }
			set { m_ipSubnet = value; }
		}

		/// <summary>
		/// <see cref="m_ipGateway"/>
		/// </summary>
		[XmlElement ("IpGatewayAdr")]
		public string IpGatewayAdr
		{
			get { return m_ipGateway; }
			set { m_ipGateway = value; }
		}

		/// <summary>
		/// <see cref="m_ipDnsAdr"/>
		/// </summary>
		[XmlElement ("IpDnsAdr")]
		public string IpDnsAdr
		{
			get { return m_ipDnsAdr; }
			set { m_ipDnsAdr = value; }
		}
	}

	private XmlDataContent m_xmlContent;

}
}
