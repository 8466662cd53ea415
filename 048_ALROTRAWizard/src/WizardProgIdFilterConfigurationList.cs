// The wizard's ProgId filter configuration (DtmCatalogSupport.getProgIdFilters reads an array of
// them under "LEWizard.ProgIdFilterConfigurationList"): one wildcard pattern ('*', '?') per entry
// that a DTM's ProgId must match to be offered. Laid out like VariousWizardConfiguration.
using System.ComponentModel;
using System.Xml.Serialization;
using Ade.Components;

namespace ALROTRA.Wizard
{
	[XmlRoot("WizardProgIdFilterConfigurationList")]
	public class WizardProgIdFilterConfigurationList : AdeComponentConfiguration
	{
		private string m_progIdFilterProperty = "*";

		[System.ComponentModel.Category("General")]
		[System.ComponentModel.Description("ProgId filter (wildcards * and ?) of the DTMs the wizard offers.")]
		[DefaultValue("*")]
		[XmlAttribute]
		public string ProgIdFilterProperty
		{
			get
			{
				return m_progIdFilterProperty;
			}
			set
			{
				m_progIdFilterProperty = value;
			}
		}
	}
}
