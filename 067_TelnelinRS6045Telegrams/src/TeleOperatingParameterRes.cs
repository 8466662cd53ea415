/*
 * Response with command code 49 whose XML payload, rooted at 'DeviceStates', is filled into
 * XmlDataContent by the generic TeleResponse deserializer. The content holds the cover state,
 * eight CLed entries, four LED cycle times, a CDisplay and base64 state image data. Setting
 * StateImageData also decodes it with BufferSerialization into a StateImageType1, so StateImage is
 * filled only once the XML has supplied that element.
 */
using System;
using System.Xml.Serialization;

using Telnelin.Interop;

using Alrotra.Telegrams.RS.Base;

namespace Telnelin.RS6045.Telegrams
{
	public class TeleOperatingParameterRes : TeleResponse
	{
		XmlDataContent		m_xmlContent;

		//--------------------------------------------------------------------------
		public TeleOperatingParameterRes()
			: base(49)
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
		[XmlRoot("DeviceStates")]
		public class XmlDataContent
		{
			#region Private
			byte[]				m_stateImageData;
			StateImageType1		m_stateImage;
			eCoverState			m_coverState;
			uint				m_ledCycleTime0;
			uint				m_ledCycleTime1;
			uint				m_ledCycleTime2;
			uint				m_ledCycleTime3;
			/// <summary>
			/// The LED and display objects start as fresh instances, so elements missing from the
			/// XML leave default objects rather than null.
			/// </summary>
			CLed				m_led1			= new CLed();
			CLed				m_led2			= new CLed();
			CLed				m_led3			= new CLed();
			CLed				m_led4			= new CLed();
			CLed				m_led5			= new CLed();
			CLed				m_led6			= new CLed();
			CLed				m_led7			= new CLed();
			CLed				m_led8			= new CLed();
			CDisplay			m_display		= new CDisplay();
			#endregion

			/// <summary>
			/// Not part of the XML; it is derived from StateImageData in that property's setter.
			/// </summary>
			[XmlIgnore]
			public StateImageType1 StateImage								{ get { return m_stateImage; } }

			[XmlElement("StateImageData", DataType = "base64Binary")]
			public byte[] StateImageData
			{
				get { return m_stateImageData; }
				set
				{
					m_stateImageData = value;
					// Decodes the whole array from offset 0; the value must not be null, because
					// its Length is read, and the 'as' cast gives null if the decoder returns
					// another type.
					m_stateImage = BufferSerialization.Deserialize(m_stateImageData, 0, m_stateImageData.Length, typeof(StateImageType1)) as StateImageType1;
				}
			}

			[XmlElement("CoverState")]
			public eCoverState CoverState
			{
				get							{ return m_coverState; }
				set							{ m_coverState = value; }
			}



			/// <summary>
			/// Each LEDn property maps one 'LEDn' element, whose 'State' child is read by CLed.
			/// </summary>
			[XmlElement("LED1")]
			public CLed LED1
			{
				get							{ return m_led1; }
				set							{ m_led1 = value; }
			}

			[XmlElement("LED2")]
			public CLed LED2
			{
				get							{ return m_led2; }
				set							{ m_led2 = value; }
			}

			[XmlElement("LED3")]
			public CLed LED3
			{
				get							{ return m_led3; }
				set							{ m_led3 = value; }
			}

			[XmlElement("LED4")]
			public CLed LED4
			{
				get							{ return m_led4; }
				set							{ m_led4 = value; }
			}

			[XmlElement("LED5")]
			public CLed LED5
			{
				get							{ return m_led5; }
				set							{ m_led5 = value; }
			}

			[XmlElement("LED6")]
			public CLed LED6
			{
				get							{ return m_led6; }
				set							{ m_led6 = value; }
			}

			[XmlElement("LED7")]
			public CLed LED7
			{
				get							{ return m_led7; }
				set							{ m_led7 = value; }
			}

			[XmlElement("LED8")]
			public CLed LED8
			{
				get							{ return m_led8; }
				set							{ m_led8 = value; }
			}

			[XmlElement("LedCycleTime0")]
			public uint LedCycleTime0
			{
				get							{ return m_ledCycleTime0; }
				set							{ m_ledCycleTime0 = value; }
			}

			[XmlElement("LedCycleTime1")]
			public uint LedCycleTime1
			{
				get							{ return m_ledCycleTime1; }
				set							{ m_ledCycleTime1 = value; }
			}

			[XmlElement("LedCycleTime2")]
			public uint LedCycleTime2
			{
				get							{ return m_ledCycleTime2; }
				set							{ m_ledCycleTime2 = value; }
			}

			[XmlElement("LedCycleTime3")]
			public uint LedCycleTime3
			{
				get							{ return m_ledCycleTime3; }
				set							{ m_ledCycleTime3 = value; }
			}


			[XmlElement("Display")]
			public CDisplay Display
			{
				get							{ return m_display; }
				set							{ m_display  = value; }
			}

			/// <summary>
			/// XmlEnum gives the XML text for each state; the later aliases carry no XmlEnum and
			/// share the numeric values, so code may compare against either name.
			/// </summary>
			public enum eCoverState
			{
				[XmlEnum("undef")]			Undef = 0,
				[XmlEnum("clean")]			Clean,
				[XmlEnum("dirty1")]			Dirty1,
				[XmlEnum("dirty2")]			Dirty2,
				// Names 102 (RS6045UI) uses for the same states.
				CoverClean = Clean, CoverDirty1 = Dirty1, CoverDirty2 = Dirty2
			}
		}

		//--------------------------------------------------------------------------
		public class CLed
		{
			#region Private
			/// <summary>
			/// The XML 'State' text must be one of these XmlEnum names; the aliases share the four
			/// blink values.
			/// </summary>
			public enum eLedState
			{
				[XmlEnum("notAvailable")]		NotAvailable	= 0,
				[XmlEnum("led_off")]			Off,
				[XmlEnum("led_on")]				On,
				[XmlEnum("led_blink_period_0")]	BlinkPeriod0,
				[XmlEnum("led_blink_period_1")]	BlinkPeriod1,
				[XmlEnum("led_blink_period_2")]	BlinkPeriod2,
				[XmlEnum("led_blink_period_3")]	BlinkPeriod3,
				// Names 102 (RS6045UI) uses for the same states.
				BlinkCycle0T = BlinkPeriod0, BlinkCycle1T = BlinkPeriod1, BlinkCycle2T = BlinkPeriod2, BlinkCycle3T = BlinkPeriod3
			}

			eLedState		m_ledState;
			#endregion

			[XmlElement("State")]
			public eLedState State
			{
				get		{ return m_ledState; }
				set		{ m_ledState = value; }
			}


		}

		//--------------------------------------------------------------------------
		public class CDisplay
		{
			#region Private
			string		m_text;
			#endregion

			[XmlElement("Text")]
			public string Text
			{
				get		{ return m_text; }
				set		{ m_text = value; }
			}

			[XmlIgnore]
			public string Text_InScannerCharacterSet
			{
				// Turns every ';' into '°', e.g. '21;C' becomes '21°C'; Text must not be null,
				// because Replace is called on it.
				get		{ return m_text.Replace(';', '°'); }
			}


		}

	}
}
