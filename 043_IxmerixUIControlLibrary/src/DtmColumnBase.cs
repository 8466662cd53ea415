/*
 * An abstract panel in the shared panel colour that holds at most one content control, replacing
 * it through Content.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Ixmerix.UIControlLibrary
{
    public abstract class DtmColumnBase : Panel
    {
        #region member
        protected Control m_content;
        #endregion

        #region public properties
        public virtual Control Content
        {
            get { return m_content; }
            // The previous content is removed first. BringToFront makes the new content lay out
            // after docked siblings such as a header, so fill-docked content gets the remaining
            // space. Null just clears the column.
            set 
            {
                this.SuspendLayout();
                if (m_content != null)
                    this.Controls.Remove(m_content);

                m_content = value;
                
                if (m_content != null)
                {
                    this.Controls.Add(m_content);
                    m_content.BringToFront();
                }
                this.ResumeLayout(false);
                this.PerformLayout();
            }
        }
        #endregion

        #region construction, initialisation
        public DtmColumnBase()
        {
            this.BackColor = Konstanten.colorBackPanel;
        }
        #endregion

    }
}
