/*
 * Keeps a full help id and a quick help id for each bound control. Entering or showing a bound
 * control makes its full id current, and shows its quick page in the viewer if it has one. F1 on
 * the control opens its full page. Handlers are attached only once per control, and a control's
 * entry is removed when it is disposed. The namespace comes from HelpProvider when that has one,
 * and from the viewer otherwise.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Telnelin.Help
{
    /// <summary>
    /// The help of one DTM. Quick help (QHID_ pages) shows in the DTM's viewer while the control
    /// it is bound to is active; F1 or <see cref="ShowHelp"/> opens the full page (HID_) in the
    /// help window. The pages come from the help namespace of <see cref="HelpProvider"/>.
    /// </summary>
    public class HelpSupport : IHelpSupport
    {
        /// <summary>
        /// Key is the full help id, and Value is the quick help id, which may be null.
        /// </summary>
        private readonly Dictionary<Control, KeyValuePair<string, string>> m_bindings = new Dictionary<Control, KeyValuePair<string, string>>();
        private readonly HashSet<Control> m_defaultBound = new HashSet<Control>();
        /// <summary>
        /// Holds the full id last made current by Activate; ShowQuickHelp and ShowHelp fall back to
        /// it.
        /// </summary>
        private string m_currentHelpId;

        public Control Parent { get; set; }

        public HelpProvider HelpProvider { get; set; }

        public IHtmlHelpViewer HtmlHelpViewer { get; set; }

        private string HelpNamespace
        {
            get
            {
                if (HelpProvider != null && !string.IsNullOrEmpty(HelpProvider.HelpNamespace))
                    return HelpProvider.HelpNamespace;
                return HtmlHelpViewer != null ? HtmlHelpViewer.HelpNamespace : null;
            }
        }

        public void BindDefaultHelp(Control control)
        {
            // HashSet.Add returns false for a control already bound, so it never gets a second
            // handler.
            if (control == null || !m_defaultBound.Add(control))
                return;
            control.HelpRequested += (s, e) =>
            {
                ShowHelpPage(HelpTool.DefaultPage);
                e.Handled = true;
            };
            control.Disposed += (s, e) => m_defaultBound.Remove((Control)s);
        }

        public void BindHelpToControl(Control control)
        {
            if (control == null)
                return;
            // The control's type name goes through HelpID.CreateHtmlID, and no quick help is
            // bound.
            BindHelpToControl(control, HelpID.CreateHtmlID(control.GetType().Name), null);
        }

        public void BindHelpToControl(Control control, string helpId, string quickHelpId)
        {
            if (control == null)
                return;
            bool bound = m_bindings.ContainsKey(control);
            m_bindings[control] = new KeyValuePair<string, string>(helpId, quickHelpId);
            // Binding again only replaces the ids; the event handlers from the first call stay,
            // and none are added twice.
            if (bound)
                return;
            control.HelpRequested += OnHelpRequested;
            control.Enter += OnControlActivated;
            control.VisibleChanged += OnControlActivated;
            control.Disposed += (s, e) => m_bindings.Remove((Control)s);
            // A control that is already shown is made current now instead of waiting for Enter or
            // VisibleChanged.
            if (control.Visible && control.IsHandleCreated)
                Activate(control);
        }

        public void ShowQuickHelp(string quickHelpId)
        {
            if (HtmlHelpViewer != null)
                HtmlHelpViewer.ShowHelp(quickHelpId, m_currentHelpId);
        }

        public void ShowHelp()
        {
            var viewer = HtmlHelpViewer as HtmlHelpViewer;
            // The viewer's CurrentHelpId is used only when the viewer is the concrete
            // HtmlHelpViewer. An empty id falls back to m_currentHelpId, then to the default page.
            string page = viewer != null && !string.IsNullOrEmpty(viewer.CurrentHelpId) ? viewer.CurrentHelpId : m_currentHelpId;
            ShowHelpPage(string.IsNullOrEmpty(page) ? HelpTool.DefaultPage : page);
        }

        private void ShowHelpPage(string page)
        {
            string ns = HelpNamespace;
            // A topic the help lacks opens the start page instead.
            if (HelpTool.GetPagePath(ns, page) == null && HelpTool.GetPagePath(ns, HelpTool.DefaultPage) != null)
                page = HelpTool.DefaultPage;
            // The help window is owned by the parent's form, or by nothing when no Parent is set.
            HelpWindow.ShowPage(Parent != null ? Parent.FindForm() : null, HelpTool.BuildUri(ns, page));
        }

        private void OnHelpRequested(object sender, HelpEventArgs e)
        {
            KeyValuePair<string, string> ids;
            if (!m_bindings.TryGetValue((Control)sender, out ids))
                return;
            ShowHelpPage(ids.Key);
            e.Handled = true;
        }

        private void OnControlActivated(object sender, EventArgs e)
        {
            var control = (Control)sender;
            // VisibleChanged also fires on hiding, and only a control that is now visible becomes
            // current.
            if (control.Visible)
                Activate(control);
        }

        private void Activate(Control control)
        {
            KeyValuePair<string, string> ids;
            if (!m_bindings.TryGetValue(control, out ids))
                return;
            m_currentHelpId = ids.Key;
            if (!string.IsNullOrEmpty(ids.Value) && HtmlHelpViewer != null)
                HtmlHelpViewer.ShowHelp(ids.Value, ids.Key);
        }
    }
}
