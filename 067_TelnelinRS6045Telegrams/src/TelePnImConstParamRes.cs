/*
 * Response with command code 657 whose XML payload, rooted at 'ImParameter', is filled into
 * XmlDataContent by the generic TeleResponse deserializer. The content holds two CIm0 blocks,
 * under 'Im0Scanner' and 'Im0PnBox', plus a CIm4 with one Signature string, and each CIm0 nests a
 * CSoftwareRevision. All nested objects are created up front, so an element missing from the XML
 * leaves a default object rather than null.
 */
using System.Xml.Serialization;

using Alrotra.Telegrams.RS.Base;

namespace Telnelin.RS6045.Telegrams
{
	public class TelePnImConstParamRes : TeleResponse
	{
		XmlDataContent		m_xmlContent;

		//--------------------------------------------------------------------------
		public TelePnImConstParamRes()
			: base(657)
		{
		}


		/// <summary>
		/// Null until Deserialize has run.
		/// </summary>
		public XmlDataContent Content									{ get { return m_xmlContent; } }

		//--------------------------------------------------------------------------
		public override void Deserialize(byte[] data)
		{
			m_xmlContent = base.Deserialize<XmlDataContent>(data);
		}

		//--------------------------------------------------------------------------
		[XmlRoot("ImParameter")]
		public class XmlDataContent
		{
			#region Private
			/// <summary>
			/// Both Im0 blocks share the CIm0 type, so changing CIm0 changes the expected XML for
			/// the scanner block and the box block alike.
			/// </summary>
			CIm0			m_im0Scanner	= new CIm0();
			CIm0			m_im0PnBox		= new CIm0();
			CIm4			m_im4			= new CIm4();
			#endregion
			

			[XmlElement("Im0Scanner")]
			public CIm0 Im0Scanner
			{
				get					{ return m_im0Scanner; }
				set					{ m_im0Scanner = value; }
			}

			[XmlElement("Im0PnBox")]
			public CIm0 Im0PnBox
			{
				get					{ return m_im0PnBox; }
				set					{ m_im0PnBox = value; }
			}

			[XmlElement("Im4")]
			public CIm4 Im4
			{
				get					{ return m_im4; }
				set					{ m_im4 = value; }
			}
		}

		//--------------------------------------------------------------------------
		public class CIm0
		{
			#region Private
			/// <summary>
			/// The numeric identifiers are 16-bit unsigned, so their XML values must lie in
			/// 0..65535; OrderId and SerialNumber stay as text.
			/// </summary>
			ushort				m_manufacturerId;
			string				m_orderId;
			string				m_serialNumber;
			ushort				m_hardwareRevision;
			/// <summary>
			/// Created in advance, so a missing 'SoftwareRevision' element still yields an object
			/// with default fields.
			/// </summary>
			CSoftwareRevision	m_softwareRevision	= new CSoftwareRevision();
			ushort				m_revisionCounter;
			ushort				m_profileId;
			ushort				m_profileSpecificType;
			ushort				m_imVersion;
			ushort				m_imSupported;
			#endregion


			[XmlElement("ManufacturerId")]
			public ushort ManufacturerId
			{
				get				{ return m_manufacturerId; }
				set				{ m_manufacturerId = value; }
			}

			/// <summary>
			/// The string properties stay null when their element is absent.
			/// </summary>
			[XmlElement("OrderId")]
			public string OrderId
			{
				get				{ return m_orderId; }
				set				{ m_orderId = value; }
			}

			[XmlElement("SerialNumber")]
			public string SerialNumber
			{
				get				{ return m_serialNumber; }
				set				{ m_serialNumber = value; }
			}

			[XmlElement("HardwareRevision")]
			public ushort HardwareRevision
			{
				get				{ return m_hardwareRevision; }
				set				{ m_hardwareRevision = value; }
			}

			[XmlElement("SoftwareRevision")]
			public CSoftwareRevision SoftwareRevision
			{
				get				{ return m_softwareRevision; }
				set				{ m_softwareRevision = value; }
			}

			[XmlElement("RevisionCounter")]
			public ushort RevisionCounter
			{
				get				{ return m_revisionCounter; }
				set				{ m_revisionCounter = value; }
			}

			[XmlElement("ProfileId")]
			public ushort ProfileId
			{
				get				{ return m_profileId; }
				set				{ m_profileId = value; }
			}

			[XmlElement("ProfileSpecificType")]
			public ushort ProfileSpecificType
			{
				get				{ return m_profileSpecificType; }
				set				{ m_profileSpecificType = value; }
			}

			[XmlElement("ImVersion")]
			public ushort ImVersion
			{
				get				{ return m_imVersion; }
				set				{ m_imVersion = value; }
			}

			/// <summary>
			/// Read as a plain number; no bits are decoded from it here.
			/// </summary>
			[XmlElement("ImSupported")]
			public ushort ImSupported
			{
				get				{ return m_imSupported; }
				set				{ m_imSupported = value; }
			}


		}


		//--------------------------------------------------------------------------
		public class CIm4
		{
			#region Private
			/// <summary>
			/// Kept as the raw element text; nothing here parses it.
			/// </summary>
			string		m_signature;
			#endregion

			[XmlElement("Signature")]
			public string Signature
			{
				get				{ return m_signature; }

				set				{ m_signature = value; }
			}
		}

		//--------------------------------------------------------------------------
		public class CSoftwareRevision
		{
			#region Private
			/// <summary>
			/// Prefix is text, and the three revision parts are bytes, so each of their XML numbers
			/// must lie in 0..255.
			/// </summary>
			string		m_prefix;
			byte		m_functionalEnh;
			byte		m_bugfix;
			byte		m_internalChange;
			#endregion

			[XmlElement("Prefix")]
			public string Prefix
			{
				get				{ return m_prefix; }
				set				{ m_prefix = value; }
			}

			[XmlElement("FunctionalEnh")]
			public byte FunctionalEnh
			{
				get				{ return m_functionalEnh; }
				set				{ m_functionalEnh = value; }
			}

			[XmlElement("Bugfix")]
			public byte Bugfix
			{
				get				{ return m_bugfix; }
				set				{ m_bugfix = value; }
			}

			[XmlElement("InternalChange")]
			public byte InternalChange
			{
				get				{ return m_internalChange; }
				set				{ m_internalChange = value; }
			}
		}

	}
}
