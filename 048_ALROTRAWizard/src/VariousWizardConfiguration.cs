/*
 * Holds the wizard's settings as an XML-serializable AdeComponentConfiguration. Its one setting,
 * SelectOperationControlSelection, is written as an attribute of the VariousWizardConfiguration
 * root element and defaults to an empty string.
 */
using System.Xml.Serialization;
using System.ComponentModel;
using Ade.Components;

namespace ALROTRA.Wizard
{
	/// <summary>
	/// Summary description for VariousWizardConfiguration.
	/// </summary>
	[XmlRoot("VariousWizardConfiguration")]
	public class VariousWizardConfiguration : AdeComponentConfiguration
	{
		private string m_selectOperationControlSelection = "";

		[System.ComponentModel.Category("General")]
		[System.ComponentModel.Description("operation control selection property.")]
		[DefaultValue("")]
		[XmlAttribute]
		public string SelectOperationControlSelection
		{
			get
			{
				return m_selectOperationControlSelection;
			}
			set
			{
				m_selectOperationControlSelection = value;
			}
		}

        public VariousWizardConfiguration()
        {
        }
    }
}
