/*
 * Response with command code 665 whose XML payload, rooted at 'PnDeviceStates', is filled into
 * XmlDataContent by the generic TeleResponse deserializer. It carries integer power and
 * temperature readings with formatting helpers, five CLedGroup entries of three LEDs each, and
 * four LED cycle times. CLedGroup defines the LED states, their XML texts and a test for whether a
 * given state counts as active.
 */
using Telnelin.Interop;

using Alrotra.Telegrams.RS.Base;
using System.Xml.Serialization;

namespace Telnelin.RS6045.Telegrams
{
	public class TelePnOperatingParameterRes : TeleResponse
	{
		XmlDataContent		m_xmlContent;

		//--------------------------------------------------------------------------
		public TelePnOperatingParameterRes()
			: base(665)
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
		[XmlRoot("PnDeviceStates")]
		public class XmlDataContent
		{
			#region Private
			int				m_power;
			int				m_temp;
			/// <summary>
			/// Groups start as new instances whose LEDs default to Off, so a group element missing
			/// from the XML still reads as inactive.
			/// </summary>
			CLedGroup		m_ledGrp0		= new CLedGroup();
			CLedGroup		m_ledGrp1		= new CLedGroup();
			CLedGroup		m_ledGrp2		= new CLedGroup();
			CLedGroup		m_ledGrp3		= new CLedGroup();
			CLedGroup		m_ledGrp4		= new CLedGroup();
			uint			m_ledCycleTime0;
			uint			m_ledCycleTime1;
			uint			m_ledCycleTime2;
			uint			m_ledCycleTime3;
			#endregion

			public string GetFormattedPower()
			{
				// Divides by 1000 and shows one decimal, e.g. 12340 gives '12.3'; string.Format
				// uses the current culture, so the separator may be a comma.
				return string.Format("{0:0.0}", (float)m_power / 1000.0d);
			}

			public string GetFormattedTemperature()
			{
				// Divides by 10 and shows one decimal, e.g. 235 gives '23.5' and -42 gives '-4.2'.
				return string.Format("{0:0.0}", (float)m_temp / 10.0d);
			}

			[XmlElement("Power")]
			public int Power
			{
				get				{ return m_power; }
				set				{ m_power = value; }
			}

			[XmlElement("Temp")]
			public int Temp
			{
				get				{ return m_temp; }
				set				{ m_temp = value; }
			}

			[XmlElement("LedGroup0")]
			public CLedGroup LedGroup0
			{
				get				{ return m_ledGrp0; }
				set				{ m_ledGrp0 = value; }
			}

			[XmlElement("LedGroup1")]
			public CLedGroup LedGroup1
			{
				get				{ return m_ledGrp1; }
				set				{ m_ledGrp1 = value; }
			}

			[XmlElement("LedGroup2")]
			public CLedGroup LedGroup2
			{
				get				{ return m_ledGrp2; }
				set				{ m_ledGrp2  = value; }
			}


			[XmlElement("LedGroup3")]
			public CLedGroup LedGroup3
			{
				get				{ return m_ledGrp3; }
				set				{ m_ledGrp3 = value; }
			}

			

			[XmlElement("LedGroup4")]
			public CLedGroup LedGroup4
			{
				get				{ return m_ledGrp4; }
				set				{ m_ledGrp4 = value; }
			}

			[XmlElement("LedCycleTime0")]
			public uint LedCycleTime0
			{
				get				{ return m_ledCycleTime0; }
				set				{ m_ledCycleTime0 = value; }
			}

			[XmlElement("LedCycleTime1")]
			public uint LedCycleTime1
			{
				get				{ return m_ledCycleTime1; }
				set				{ m_ledCycleTime1 = value; }
			}

			[XmlElement("LedCycleTime2")]
			public uint LedCycleTime2
			{
				get				{ return m_ledCycleTime2; }
				set				{ m_ledCycleTime2 = value; }
			}

			[XmlElement("LedCycleTime3")]
			public uint LedCycleTime3
			{
				get				{ return m_ledCycleTime3; }
				set				{ m_ledCycleTime3 = value; }
			}
		}

		//--------------------------------------------------------------------------
		public class CLedGroup
		{
			#region Private
			/// <summary>
			/// The XmlEnum texts give the XML values; the alias names share the blink values, and
			/// the colour states start at 0x100, keeping them apart from the ordered values 0..6.
			/// </summary>
			public enum eLedState
			{
				[XmlEnum("notAvailable")]		NotAvailable = 0,
				[XmlEnum("led_off")]			Off,
				[XmlEnum("led_on")]				On,
				[XmlEnum("led_blink_period_0")]	BlinkPeriod0,
				[XmlEnum("led_blink_period_1")]	BlinkPeriod1,
				[XmlEnum("led_blink_period_2")]	BlinkPeriod2,
				[XmlEnum("led_blink_period_3")]	BlinkPeriod3,
				// Names 102 (RS6045UI) uses for the same states.
				BlinkCycle0T = BlinkPeriod0, BlinkCycle1T = BlinkPeriod1, BlinkCycle2T = BlinkPeriod2, BlinkCycle3T = BlinkPeriod3,
				// Colour states 102's PnDisplayAndInfoCtrl compares LED1..LED3 of group 1 with; no
				// source gives their values or XML names: PLACEHOLDER values and names.
				[XmlEnum("orange")]				ORANGE = 0x100,
				[XmlEnum("orange_blinking")]	ORANGE_BLINKING = 0x101,
				[XmlEnum("yellow")]				YELLOW = 0x102,
				[XmlEnum("red")]				RED = 0x103
			}

			/// <summary>
			/// An LED missing from the XML therefore reports Off, not NotAvailable.
			/// </summary>
			eLedState			m_led1State		= eLedState.Off;
			eLedState			m_led2State		= eLedState.Off;
			eLedState			m_led3State		= eLedState.Off;
			#endregion

			public bool isLedActive(eLedState ledState)
			{
				// Tests only the state passed in, not this group's LEDs; every value except
				// NotAvailable and Off counts as active, including the blink and colour states.
				return (ledState != eLedState.NotAvailable && ledState != eLedState.Off) ? true : false;
			}


			

			/// <summary>
			/// Each LEDn property reads one 'LEDn' element, whose text must be one of the XmlEnum
			/// names.
			/// </summary>
			[XmlElement("LED1")]
			public eLedState LED1
			{
				get		{ return m_led1State; }
				set		{ m_led1State = value; }
			}

			[XmlElement("LED2")]
			public eLedState LED2
			{
				get		{ return m_led2State; }
				set		{ m_led2State = value; }
			}
			[XmlElement("LED3")]
			public eLedState LED3
			{
				get		{ return m_led3State; }
				set		{ m_led3State = value; }
			}
		}
	}
}
