/*
 * A DataGridView row that carries child-system data beside its cells: a tag, a DTM parameter
 * document, bus information, a GUI label and an enabled flag. Clone copies all of these to the new
 * row.
 */
using System.Windows.Forms;
using Telnelin.FDT.Xml.DTMParameter;
using Alrotra.StdProtocol.BusInformation;

namespace Telnelin.FDT.StdCommUI
{
	using FDT = Telnelin.FDT.Xml.DTMParameter.FDT;
	public class ChildListRow : DataGridViewRow
	{
		#region Constructors

		public ChildListRow(string systemTag, FDT dtmParameterDoc, LeStdBusInfoXml leStdBusInfo, string systemGuiLabel)
			: this(systemTag)
		{
			DtmParameterDoc = dtmParameterDoc;
			LeStdBusInfo = leStdBusInfo;
		    SystemGuiLabel = systemGuiLabel;
		}

	    public ChildListRow(string systemTag)
		{
			SystemTag = systemTag;
		}

        /// <summary>
        /// Leaves SystemTag null; Clone still sets it on the copy.
        /// </summary>
        public ChildListRow()
        {
            
        }

	    #endregion Constructors

		#region Methods

		public override object Clone()
		{
			// The added properties are copied by hand below; the document and bus info objects are
			// shared, not duplicated.
			var c = (ChildListRow)base.Clone();

			c.DtmParameterDoc = DtmParameterDoc;
			c.LeStdBusInfo = LeStdBusInfo;
			c.SystemGuiLabel = SystemGuiLabel;
			c.SystemTag = SystemTag;
			c.Enabled = Enabled;
			return c;

		}

		#endregion Methods

        #region Properties

        public bool Enabled { get; set; }

        public FDT DtmParameterDoc { get; set; }

        public LeStdBusInfoXml LeStdBusInfo { get; set; }

        public string SystemGuiLabel { get; set; }

        /// <summary>
        /// Only the constructors and Clone can set the tag.
        /// </summary>
        public string SystemTag { get; private set; }

        #endregion Properties
	}
}
