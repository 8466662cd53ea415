/*
 * A column panel that always carries a top-docked header created in its constructor; content goes
 * in through the inherited Content property.
 */
using Ixmerix.UIControlLibrary;
using System.Windows.Forms;

namespace Ixmerix.UIControlLibrary
{
    public class DtmColumn : DtmColumnBase
    {
        #region members
        private DtmColumnHeader m_header;
        #endregion

        #region public properties
        public DtmColumnHeader Header
        {
            get { return m_header; }
        }
        #endregion

        #region construction, initialisation
        public DtmColumn()
        {
            this.m_header = new DtmColumnHeader();
            this.Controls.Add(m_header);
        }
        #endregion
    }
}
