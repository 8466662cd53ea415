/*
 * Shows a reading-field picture chosen by the device type and by the selected navigation tree
 * node. It also hides the parent panel's action area once the page is attached.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Telnelin.Common.Data;
using Telnelin.Services;
using Telnelin.UIControlLibrary;
using Alrotra.DCR40UI.Properties;
using Ixmerix.UIControlLibrary;
using dtmMANAGERWrapper;

namespace Alrotra.DCR40UI.Identification
{
    public partial class ReadingCurvesCtrl : DtmAppContent
    {
        public ReadingCurvesCtrl(Lookup lookup)
            : base(lookup)
        {
            InitializeComponent();
            LeTreeView treeView = lookup.LookFor<DtmArea>().DtmClientArea.NavContent;
            CdmDTMBase dtm = lookup.LookFor<CdmDTMBase>();
            // With no selected node, the designer image, the vertical DCR50 field, stays shown.
            if (treeView.SelectedNode == null)
            {
                return;
            }
            // Orientation comes only from the node name: a case-sensitive match on "Horizontal"
            // selects the horizontal pictures, and any other name selects the vertical ones.
            bool isHorzOrientation = treeView.SelectedNode.Name.Contains("Horizontal") ? true : false;
            // Patterns match anywhere in the name and are tried in order, so a name containing
            // "50" wins over "55". For example, a name with "55" but not "50" gets the DCR55
            // images, and a name with neither falls through to the DCR40 images.
            if (Regex.IsMatch(dtm.GetDeviceType().GetVerInfo_Name(), @"50"))
            {
                readingCurvesImage.Image = isHorzOrientation ? Resources.HorizontalReadingField_DCR50 : Resources.VerticalReadingField_DCR50;
            }
            else if (Regex.IsMatch(dtm.GetDeviceType().GetVerInfo_Name(), @"55"))
            {
                readingCurvesImage.Image = isHorzOrientation ? Resources.HorizontalReadingField_DCR55 : Resources.VerticalReadingField_DCR55;
            }
            else
            {
                readingCurvesImage.Image = isHorzOrientation ? Resources.HorizontalReadingField_DCR40 : Resources.VerticalReadingField_DCR40;
            }
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (null != Parent)
            {
                if (null != m_parentAppPanel)
                {
                    m_parentAppPanel.ActionArea.Hide();
                }
            }
        }

        #region Designer
        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }


}
