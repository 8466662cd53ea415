/*
 * Blank pages for the RS6045 view: every constructor sets Name to the class's own name and fills
 * its parent by docking, and only TestRenderCtrl has a constructor without a Lookup parameter.
 */
using System.Windows.Forms;
using Telnelin.Services;

namespace Telnelin.DevelopmentElsw.RS6045UI
{
    // Development pages RS6045View opens by type (ControlTag), with only the constructor ControlTag
    // calls; they show an empty page.
    public class TestCommunicationCtrl1 : UserControl
    {
        public TestCommunicationCtrl1(Lookup lookup)
        {
            // The control's Name is its class name, which is the key that a Controls.Find or
            // Controls[key] lookup in the parent matches.
            Name = "TestCommunicationCtrl1";
            // DockStyle.Fill makes the page cover its parent's client area and resize with it.
            Dock = DockStyle.Fill;
        }
    }

    public class TestCommunicationCtrl3 : UserControl
    {
        public TestCommunicationCtrl3(Lookup lookup)
        {
            Name = "TestCommunicationCtrl3";
            Dock = DockStyle.Fill;
        }
    }

    public class TestCommunicationCtrl4 : UserControl
    {
        public TestCommunicationCtrl4(Lookup lookup)
        {
            Name = "TestCommunicationCtrl4";
            Dock = DockStyle.Fill;
        }
    }

    public class TestCommunicationCtrl5 : UserControl
    {
        public TestCommunicationCtrl5(Lookup lookup)
        {
            Name = "TestCommunicationCtrl5";
            Dock = DockStyle.Fill;
        }
    }

    public class TestRenderCtrl : UserControl
    {
        public TestRenderCtrl()
        {
            Name = "TestRenderCtrl";
            Dock = DockStyle.Fill;
        }
    }
}
