using System;
using System.Windows.Forms;
using Telnelin.Help;
using Telnelin.Services;

namespace Ixmerix.UIControlLibrary
{
    /// <summary>
    /// Base of every application content (the control shown in the middle of a DTM view for the
    /// selected tree node). The DTM area assigns the node the content belongs to and sets Active
    /// while the content is shown; a content reacts in OnActiveStateChanged (for example starts
    /// and stops cyclic reading).
    /// </summary>
    public class DtmAppContentBase : UserControl
    {
        private readonly Lookup m_baseLookup;
        private LeTreeNode m_assignedNode;
        private bool m_active;
        private IHelpSupport m_helpSupport;

        /// <summary>
        /// The application panel that shows this content (found from the parents, so it is known
        /// already when a derived OnParentChanged reads it before calling the base), null while
        /// the content is elsewhere.
        /// </summary>
        protected DtmApplicationPanel m_parentAppPanel
        {
            get
            {
                Control parent = this.Parent;
                while (parent != null && !(parent is DtmApplicationPanel))
                {
                    parent = parent.Parent;
                }
                return parent as DtmApplicationPanel;
            }
        }

        /// <summary>Raised after Active changed.</summary>
        public event EventHandler ActiveStateChanged;

        public DtmAppContentBase()
        {
            this.BackColor = Konstanten.colorBackPanel;
            this.Dock = DockStyle.Fill;
        }

        public DtmAppContentBase(Lookup lookup)
            : this()
        {
            m_baseLookup = lookup;
        }

        /// <summary>
        /// Tree node this content is shown for; set by the DTM area when the node's content is
        /// first shown.
        /// </summary>
        public virtual LeTreeNode AssignedNode
        {
            get { return m_assignedNode; }
            set { m_assignedNode = value; }
        }

        /// <summary>
        /// True while the content is shown in the application panel.
        /// </summary>
        public bool Active
        {
            get { return m_active; }
            set
            {
                if (m_active != value)
                {
                    m_active = value;
                    OnActiveStateChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Help of the DTM, found through the lookup given to the constructor (null without one).
        /// </summary>
        public IHelpSupport HelpSupport
        {
            get
            {
                if (m_helpSupport == null && m_baseLookup != null)
                {
                    m_helpSupport = m_baseLookup.LookFor<IHelpSupport>();
                }
                return m_helpSupport;
            }
            set { m_helpSupport = value; }
        }

        /// <summary>
        /// Shows the quick help of a parameter control (the controls call it when they get the
        /// focus; 096 hands it to each of its parameter controls).
        /// </summary>
        public void DisplayHelp(Control control)
        {
            if (HelpSupport != null && control != null)
            {
                HelpSupport.ShowQuickHelp(Telnelin.Help.HelpID.CreateQuickHtmlID(control.Name));
            }
        }

        protected virtual void OnActiveStateChanged(EventArgs e)
        {
            EventHandler handler = ActiveStateChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }
}
