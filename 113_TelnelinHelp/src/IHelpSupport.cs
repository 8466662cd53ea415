using System.Windows.Forms;

namespace Telnelin.Help
{
    /// <summary>The help of one DTM: quick help in its viewer, the full help on F1 or request.</summary>
    public interface IHelpSupport
    {
        /// <summary>The control the help window belongs to.</summary>
        Control Parent { get; set; }

        /// <summary>Holds the help namespace ("Dtm.Help").</summary>
        HelpProvider HelpProvider { get; set; }

        /// <summary>The viewer that shows the quick help.</summary>
        IHtmlHelpViewer HtmlHelpViewer { get; set; }

        /// <summary>F1 on the control opens the full help at its start page.</summary>
        void BindDefaultHelp(Control control);

        /// <summary>F1 on a dialog opens the full help at the page named after the dialog's class.</summary>
        void BindHelpToControl(Control control);

        /// <summary>
        /// While the control is active its quick help shows in the viewer; F1 on it opens its page.
        /// </summary>
        void BindHelpToControl(Control control, string helpId, string quickHelpId);

        void ShowQuickHelp(string quickHelpId);

        /// <summary>Opens the full help at the page of the control active last (else the start page).</summary>
        void ShowHelp();
    }
}
