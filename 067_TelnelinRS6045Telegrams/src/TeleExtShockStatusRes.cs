/*
 * Response telegram with command code 677 whose payload is XML: Deserialize hands the raw bytes to
 * the generic TeleResponse deserializer, which fills an XmlDataContent rooted at 'ExtShockFeature'
 * with one CurrentStatus string.
 */
using System.Xml.Serialization;
using Alrotra.Telegrams.RS.Base;


namespace Telnelin.RS6045.Telegrams
{
	public class TeleExtShockStatusRes : TeleResponse
	{
		XmlDataContent		m_xmlContent;

		//--------------------------------------------------------------------------
		public TeleExtShockStatusRes()
			: base(677)
		{}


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
		[XmlRoot("ExtShockFeature")]
		public class XmlDataContent
		{
			#region Private
			string			m_currentStatus;
			#endregion
			

			/// <summary>
			/// Taken from the 'CurrentStatus' child element; stays null if that element is absent.
			/// </summary>
			[XmlElement("CurrentStatus")]
			public string CurrentStatus
			{
				get				{ return m_currentStatus; }
				set				{ m_currentStatus = value; }
			}
		}
		
	}
}
