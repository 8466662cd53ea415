/*
 * A resizable dialog that shows a tip text and image above a checkbox list view of components,
 * with OK and Cancel buttons beneath. The constructor localizes the form and its two column
 * headers when a lookup is given. It then records how much form width lies outside the column
 * widths. AutoResize reuses that figure to fit the form to header-sized columns, including any
 * added with AddExtraColumn. Callers fill and read the list items through LVComponents.
 */
using System;
using Ixmerix.UIControlLibrary;
using System.Windows.Forms;
using System.Drawing;
using Telnelin.Services;
using Telnelin.I18N;
using System.Resources;

namespace Telnelin.UIControlLibrary.Dialog
{
    public partial class ComponentSelector : ExtendedForm
    {
        public string TipText
        {
            get
            {
                return m_lblTip.Text;
            }
            set
            {
                m_lblTip.Text = value;
            }
        }

        public Image TipImage
        {
            get
            {
                return m_picBox.Image;
            }
            set
            {
                m_picBox.Image = value;
            }
        }

        public ListView LVComponents
        {
            get
            {
                return m_lvComponents;
            }
        }

        private Lookup m_lookup;
        private CultureSwitcher m_cultureSwitcher;
        private int m_diffWidthColsToForm;

        public ComponentSelector(Lookup lookup)
            : base(lookup)
        {
            m_lookup = lookup;
            InitializeComponent();

            // bind help to the control
            this.HelpSupport.BindHelpToControl(this);

            if (m_lookup != null)
            {
                // get the culture switcher
                m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();

                // set the language
                m_cultureSwitcher.ApplyLanguage(this);

                // Both header texts are looked up by their resource keys in the CultureSwitcher's
                // language.
                ResourceManager rm = new ResourceManager("Telnelin.UIControlLibrary.Dialog.ComponentSelector", typeof(ComponentSelector).Assembly);
                colComponent.Text = rm.GetString("colComponent.Text", m_cultureSwitcher.Language);
                colDescription.Text = rm.GetString("colDescription.Text", m_cultureSwitcher.Language);

            }

            // get the difference of width between the columns and form
            m_diffWidthColsToForm = m_lvComponents.Width;

            foreach (ColumnHeader ch in m_lvComponents.Columns)
            {
                m_diffWidthColsToForm -= ch.Width;
            }

            // The slack between the list view width and the summed column widths is kept only when
            // it lies in 0..20, otherwise 4 is used; e.g. a list 400 wide with columns 200 and 190
            // keeps 10, while columns summing 420 give -20 and fall back to 4.
            if (0 > m_diffWidthColsToForm || 20 < m_diffWidthColsToForm)
            {
                m_diffWidthColsToForm = 4;
            }

            // The form's own margin around the list view is added, so a form 420 wide holding a
            // 400-wide list with slack 10 stores 30.
            m_diffWidthColsToForm += Width - m_lvComponents.Width;

            // resize at the beginning, after the language is set
            m_lvComponents.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
        }

        /// <summary>
        /// The new column stays at its default width until AutoResize is called.
        /// </summary>
        public void AddExtraColumn(string colHeaderText)
        {
            m_lvComponents.Columns.Add(colHeaderText);
        }

        /// <summary>
        /// Sizes each column to its header, sums the widths and adds the stored margin; e.g.
        /// columns of 150 and 250 with a margin of 30 make the form 430 wide.
        /// </summary>
        public void AutoResize()
        {
            // get the width necessary for all columns
            m_lvComponents.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);

            int listViewWidth = 0;
            foreach (ColumnHeader ch in m_lvComponents.Columns)
            {
                listViewWidth += ch.Width;
            }

            Width = listViewWidth + m_diffWidthColsToForm;
        }

        /// <summary>
        /// The button's designer-set DialogResult of Cancel already ends a modal ShowDialog; Close
        /// also closes a form that was shown modelessly.
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
