using Alrotra.Telegrams.RS.Base;
using Alrotra.Telegrams.RS.Common;
using Telnelin.RS6045.Telegrams;

namespace Telnelin.RS6045.Telegrams
{
/// <summary> 
/// Write IM zero config request
/// </summary>
public class TeleIMZeroConfigWriteReq : TeleRequest
{
	/// <summary>
	/// Constructor
	/// </summary>
	/// <param name="xml">IM zero config data</param>
	public TeleIMZeroConfigWriteReq(XmlIMZeroConfigData xml)
		: base ((ushort) eTeleCmd.IMZeroConfigWriteReq)
	{
        // The XML object is kept by reference and serialized only when Serialize is called.
        // Changes made to it before sending are included.
        m_xml = xml;   
	}

	/// <summary>
	/// <see cref="TeleSerializable.Serialize()"/>
	/// </summary>
	/// <returns>Xml as ascii</returns>
	public override byte[] Serialize ()
	{
        return base.Serialize(m_xml);
	}

    readonly XmlIMZeroConfigData m_xml;
}
}
