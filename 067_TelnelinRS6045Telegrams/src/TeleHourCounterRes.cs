using System.Xml;
using System.Xml.Serialization;
using Alrotra.Telegrams.RS.Base;
using Alrotra.Telegrams.RS.Common;

namespace Telnelin.RS6045.Telegrams
{
/// <summary>
/// Hour counter response
/// </summary>
public class TeleHourCounterRes : TeleResponse
{
	/// <summary>
	/// <see cref="TeleResponse(ushort)"/>
	/// </summary>
	public TeleHourCounterRes ()
		: base ((ushort) eTeleCmd.HourCounterRes)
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
		// Replaces the content on each call. Content is null until then.
		m_xmlContent = base.Deserialize<XmlDataContent> (data);
	}

	/// <summary>
	/// XML container -> <code> <HourCounter><SystemSeconds></SystemSeconds><LaserSeconds></LaserSeconds></HourCounter></code>
	/// </summary>
	[XmlRoot ("HourCounter")]
	public class XmlDataContent
	{
		/// <summary>
		/// Both counters are unsigned 32-bit second counts. A value of 3600 in either means one
		/// hour.
		/// </summary>
		private uint m_systemSeconds;
		private uint m_laserSeconds;

		/// <summary>
		/// <see cref="m_systemSeconds"/>
		/// </summary>
		[XmlElement ("SystemSeconds")]
		public uint SystemSeconds
		{
			get { return m_systemSeconds; }
			set { m_systemSeconds = value; }
		}
        
		/// <summary>
		/// <see cref="m_laserSeconds"/>
		/// </summary>
		[XmlElement ("LaserSeconds")]
		public uint LaserSeconds
		{
			get { return m_laserSeconds; }
			set { m_laserSeconds = value; }
		}
	}
	private XmlDataContent m_xmlContent;
} 
}
