/*
 * Hosts parameter controls that switch between a display view and an edit view, and tracks which
 * edits still need confirming. The first value change enables a confirm button in the parent's
 * action area; clicking it clears every control's ConfirmRequired flag. Leaving the assigned tree
 * node is cancelled while any flag is set, and a clickable tip panel appears instead. A toggle
 * timer flips the data source on each tick. A static 500 ms timer checks the text render controls
 * and shows or hides a tip when that check throws. Timer handlers are attached when a parent is
 * set and detached on removal, WM_DESTROY or Dispose.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary;
using Telnelin.Services;
using Telnelin.I18N;
using Telnelin.Common.Crypt;
using Telnelin.Common;
using System.Threading;
using System.Collections.Generic;
using Telnelin.UIControlLibrary.Properties;
using System.Linq;
using System.Drawing;

using System.Timers;

namespace Telnelin.UIControlLibrary
{
    public class DivParamPanelBase : DtmAppContent
    {
        #region Private constants...

        /// <summary>
        /// Win32 message IDs; OnNotifyMessage receives them only because the constructor turns on
        /// ControlStyles.EnableNotifyMessage.
        /// </summary>
        private const int WM_DESTROY = 0x0002;
        private const int WM_CHILDACTIVATE = 0x0022;

        #endregion
        #region Private static types...

        /// <summary>
        /// Matched by exact runtime type, so a subclass of these types is not excluded; an excluded
        /// control's descendants are skipped too.
        /// </summary>
        private static readonly Type[] TypeExcludeList =
        {
            typeof(ComboBox),
            typeof(NumericUpDown),
            typeof(TextBox),
            typeof(GdiPTextField)
        };

        #endregion
        #region Private static member...

        /// <summary>
        /// Static flag shared by every panel and set through Interlocked.Exchange: 0 is free, 1 is
        /// busy. A timer thread that finds it busy skips the tip-panel update rather than waiting.
        /// </summary>
        private static Int32 m_lock = 0;
        /// <summary>
        /// A single timer shared by all instances; each panel adds or removes only its own Elapsed
        /// handler.
        /// </summary>
        private static System.Timers.Timer m_tmrControl = null;

        #endregion
        #region Public constants...

        public const int TOGGLE_INTERVALL = 500;

        #endregion
        #region Private static properties...

        /// <summary>
        /// Created lazily on first access and started immediately with the 500 ms interval. It is
        /// never stopped or disposed in this class, so it keeps running after all panels are gone.
        /// </summary>
        private static System.Timers.Timer ControlTimer
        {
            get
            {
                if (m_tmrControl == null)
                {
                    m_tmrControl = new System.Timers.Timer();
                    m_tmrControl.Interval = TOGGLE_INTERVALL;
                    m_tmrControl.Start();
                }
                return m_tmrControl;
            }
        }

        #endregion
        #region Private members...

        /// <summary>
        /// Obtained from the lookup rather than created here, so it may be shared; it stays null
        /// when the panel is built without a lookup.
        /// </summary>
        private System.Windows.Forms.Timer m_tmrToggle;
        private IContainer components;

        #endregion
        #region Protected members...

        protected Lookup m_lookup;
        protected CultureSwitcher m_cultureSwitcher;
        protected BtnConfirm m_btnConfirm;
        protected eDataSource m_dataSource;

        #endregion

        /// <summary>
        /// Only the setter is overridden. Each assigned node gets CheckParamConfirmation as its
        /// unselect action, so leaving that node is vetoed while confirmations are pending.
        /// </summary>
        public override LeTreeNode AssignedNode
        {
            set
            {
                base.AssignedNode = value;
                if (AssignedNode != null)
                {
                    AssignedNode.UnselectAction = CheckParamConfirmation;
                }
            }
        }

        /// <summary>
        /// Flipped by every toggle tick, so it alternates between EncodedValue and RawValue at the
        /// toggle timer's rate.
        /// </summary>
        public eDataSource DataSource
        {
            get { return m_dataSource; }
        }

        /// <summary>
        /// Constructor needed by Form-Designer
        /// </summary>
        protected DivParamPanelBase()
        { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="lookup"></param>
        public DivParamPanelBase(Lookup lookup)
            : base(lookup)
        {
            // The culture switcher must be looked up before InitConfirmButton, which reads its
            // Language to localise the button text.
            m_lookup = lookup;
            if (m_lookup != null)
            {
                m_tmrToggle = m_lookup.LookFor<System.Windows.Forms.Timer>();
                m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();
            }
            InitializeComponent();
            InitConfirmButton();
            this.BackColor = Konstanten.colorBackPanel;
            SetStyle(ControlStyles.EnableNotifyMessage, true);
            UpdateStyles();
        }

        /// <summary>
        /// The button starts disabled and is enabled by the first DivParamValueChanged.
        /// </summary>
        private void InitConfirmButton()
        {
            m_btnConfirm = new BtnConfirm(m_cultureSwitcher.Language);
            m_btnConfirm.Click += BtnConfirm_Click;
            m_btnConfirm.Enabled = false;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            RegisterChildEvents();
        }

        /// <summary>
        /// If the cursor is outside this panel, focus goes to the action area. For a group box, the
        /// cursor is mapped into the box's client area and shifted by its Location to reach parent
        /// coordinates. Only then can it be compared with Bounds. Leaving the box also moves focus.
        /// </summary>
        private void Child_MouseLeave(object sender, EventArgs e)
        {
            Point relativePoint = PointToClient(Control.MousePosition);
            if (!ClientRectangle.Contains(relativePoint))
            {
                FocusActionArea();
                return;
            }
            if (sender is LeGroupBox)
            {
                Control ccc = sender as Control;

                relativePoint = (ccc).PointToClient(Control.MousePosition);
                relativePoint.Offset(ccc.Location);
                if (!ccc.Bounds.Contains(relativePoint))
                {
                    FocusActionArea();
                    return;
                }
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            FocusActionArea();
        }

        public void Child_MouseEnter(object sender, EventArgs e)
        {
            FocusActionArea();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            FocusActionArea();
        }

        private void Child_MouseClick(object sender, MouseEventArgs e)
        {
            HandleMouseClick();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            HandleMouseClick();
            base.OnMouseClick(e);
        }

        /// <summary>
        /// Every parameter control returns to its display view before focus moves to the action
        /// area.
        /// </summary>
        private void HandleMouseClick()
        {
            RecursivCallingAction<DivParamCtrlBase>(Controls, ShowDisplayControlAction);
            FocusActionArea();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            ResetDataSourceRecorder();
        }

        /// <summary>
        /// Focus moves only if this panel currently holds focus and the action area exists. A
        /// focused TextParamCtrl keeps focus, so typing is not interrupted.
        /// </summary>
        protected void FocusActionArea()
        {
            if (ContainsFocus && m_parentAppPanel != null && m_parentAppPanel.ActionArea != null &&
                !(ActiveControl is TextParamCtrl))
            {
                m_parentAppPanel.ActionArea.Focus();
            }
        }

        /// <summary>
        /// Unlike the numeric overload, a select control also gets FocusActionArea as its
        /// RevokeFocus callback.
        /// </summary>
        protected virtual void BindParamCtrl(DivSelectParamCtrl paramCtrl)
        {
            paramCtrl.Language = m_cultureSwitcher.Language;
            paramCtrl.RevokeFocus = FocusActionArea;
            paramCtrl.EditCtrlValueChanged += DivParamValueChanged;
        }

        protected virtual void BindParamCtrl(DivNumericParamCtrl paramCtrl)
        {
            paramCtrl.Language = m_cultureSwitcher.Language;
            paramCtrl.EditCtrlValueChanged += DivParamValueChanged;
        }

        protected virtual void DivParamValueChanged(object sender, DivValueChangedEventArgs e)
        {
            if (!m_btnConfirm.Enabled)
            {
                m_btnConfirm.Enabled = true;
            }
        }

        /// <summary>
        /// An enabled control is marked modified and a disabled one has its modification reset.
        /// </summary>
        protected virtual void DivParamEnabledChanged(DivParamCtrlBase paramCtrl)
        {
            if (paramCtrl.Enabled)
            {
                paramCtrl.SetModified();
            }
            else
            {
                paramCtrl.ResetModified();
            }
        }

        /// <summary>
        /// Returns quietly when there is no parent app panel or action area.
        /// </summary>
        public virtual void InitActionArea()
        {
            if (m_parentAppPanel == null || m_parentAppPanel.ActionArea == null)
            {
                return;
            }
            m_parentAppPanel.ActionArea.Controls.Add(m_btnConfirm);
            m_parentAppPanel.ActionArea.Show();
        }

        /// <summary>
        /// A null Parent means the panel was removed: its timer handler is detached and the tip
        /// panel is hidden. Otherwise the button is placed and the data source recorders reset, and
        /// every control opens its edit view with Initial activation. The toggle timer is stopped
        /// during this setup. Its Tick handler is removed before being added, so repeated parent
        /// changes leave one subscription.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (Parent == null)
            {
                ControlTimer.Elapsed -= ControlTime_Elapsed;
                if (m_tmrToggle != null)
                {
                    m_tmrToggle.Stop();
                    m_tmrToggle.Tick -= ToggleTimer_Tick;
                }
                if (m_parentAppPanel != null)
                {
                    m_parentAppPanel.TipPanel.ToggleEx = false;
                    if (m_parentAppPanel.TipPanel.Visible)
                    {
                        m_parentAppPanel.HideTipPanel();
                        m_parentAppPanel.TipPanel.Click -= BtnConfirm_Click;
                    }
                }
            }
            else
            {
                InitActionArea();
                if (m_tmrToggle != null)
                {
                    m_tmrToggle.Stop();
                }
                ResetDataSourceRecorder();
                RecursivCallingAction<DivParamCtrlBase>(Controls, ShowChangeControlAction);

                if (m_tmrToggle != null)
                {
                    m_tmrToggle.Tick -= ToggleTimer_Tick;
                    m_tmrToggle.Tick += ToggleTimer_Tick;
                    m_tmrToggle.Start();
                }
            }
        }

        /// <summary>
        /// Removing before adding keeps at most one Elapsed subscription per panel; a hidden panel
        /// ends up with none.
        /// </summary>
        protected override void OnNotifyMessage(Message m)
        {
            if (m.Msg == WM_CHILDACTIVATE)
            {
                ControlTimer.Elapsed -= ControlTime_Elapsed;
                if (this.Visible == true)
                {
                    ControlTimer.Elapsed += ControlTime_Elapsed;
                }
            }
            else if (m.Msg == WM_DESTROY)
            {
                ControlTimer.Elapsed -= ControlTime_Elapsed;
                if (m_tmrToggle != null)
                {
                    m_tmrToggle.Tick -= ToggleTimer_Tick;
                }
            }
            base.OnNotifyMessage(m);
        }

        /// <summary>
        /// Example: EncodedValue becomes RawValue, and the next tick brings back EncodedValue. The
        /// traversal passes each DivParamCtrlBase the field's current value.
        /// </summary>
        public void ToggleTimer_Tick(object sender, EventArgs e)
        {
            m_dataSource = (m_dataSource == eDataSource.EncodedValue) ? eDataSource.RawValue : eDataSource.EncodedValue;
            RecursivCallingAction<DivParamCtrlBase>(Controls, ToggleTimerAction, DateTime.Now, m_dataSource);
        }

        /// <summary>
        /// Runs on a thread-pool thread, so the tip-panel work is marshalled to the UI thread with
        /// BeginInvoke. A ToggleDataSourceException from any control ends the traversal at that
        /// control. ToggleEx records whether the error tip is showing: a throwing tick sets it and
        /// shows the tip, and a clean tick clears it and hides the tip. Example: tick 1 throws
        /// (false to true, tip shown), tick 2 passes (true to false, tip hidden).
        /// </summary>
        public void ControlTime_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                RecursivCallingAction<TextRenderCtrlBase>(Controls, ControlTimerAction, DateTime.Now);

                // If another panel's thread holds the lock, this tick skips the tip-panel update;
                // the next tick tries again.
                if (Interlocked.Exchange(ref m_lock, 1) == 0)
                {
                    try
                    {
                        if (m_parentAppPanel != null)
                        {
                            if (m_parentAppPanel.TipPanel.ToggleEx == true)
                            {
                                m_parentAppPanel.TipPanel.ToggleEx = false;
                                BeginInvoke(new Action(() => { m_parentAppPanel.HideTipPanel(); }));
                            }
                        }
                    }
                    finally
                    {
                        Interlocked.Exchange(ref m_lock, 0);
                    }
                }
            }
            catch (ToggleDataSourceException)
            {
                if (Interlocked.Exchange(ref m_lock, 1) == 0)
                {
                    try
                    {
                        if (m_parentAppPanel != null)
                        {
                            if (m_parentAppPanel.TipPanel.ToggleEx == false)
                            {
                                m_parentAppPanel.TipPanel.ToggleEx = true;
                                BeginInvoke(new Action(() => { HandleToggleRenderModeException(); }));
                            }
                        }
                    }
                    finally
                    {
                        Interlocked.Exchange(ref m_lock, 0);
                    }
                }

            }

        }

        private void HandleToggleRenderModeException()
        {
            if (m_parentAppPanel != null)
            {
                m_parentAppPanel.ShowTipPanel(Resources.ResourceManager.GetString("MsgToggleRenderModeException", m_cultureSwitcher.Language));
            }
        }

        /// <summary>
        /// Clears all pending confirmations and hides the tip, then disables the button until the
        /// next change.
        /// </summary>
        private void BtnConfirm_Click(Object sender, EventArgs e)
        {
            ConfirmChanges();
            m_btnConfirm.Enabled = false;
            FocusActionArea();
        }

        /// <summary>
        /// Runs once from OnLoad, so controls added later get no mouse handlers. MouseEnter goes
        /// only on direct layout-panel children. Leave and click handlers go on every descendant
        /// not in the exclude list.
        /// </summary>
        private void RegisterChildEvents()
        {
            foreach (Control control in Controls)
            {
                if (control is TableLayoutPanel || control is FlowLayoutPanel)
                {
                    control.MouseEnter += Child_MouseEnter;
                }
            }
            RecursivRegisterHandler(Controls, TypeExcludeList, RegisterMouseLeaveEvents);
            RecursivRegisterHandler(Controls, TypeExcludeList, RegisterMouseClickEvents);
        }

        private void ResetDataSourceRecorder()
        {
            RecursivCallingAction<TextRenderCtrlBase>(Controls, ResetDataSourceRecorderAction, DateTime.Now);
        }

        protected virtual void ConfirmChanges()
        {
            RecursivCallingAction<DivParamCtrlBase>(Controls, ConfirmChangeAction);
            HideClickableTipPanel();
        }

        /// <summary>
        /// Used as the node's unselect action; the node change is cancelled when confirmation is
        /// still pending.
        /// </summary>
        public virtual void CheckParamConfirmation(TreeViewCancelEventArgs e)
        {
            e.Cancel = (!CheckParamConfirmation());
        }

        /// <summary>
        /// The first control with ConfirmRequired set throws ConfirmException, which ends the
        /// traversal. A tip panel then appears, and clicking it confirms as the button would.
        /// </summary>
        public virtual bool CheckParamConfirmation()
        {
            try
            {
                RecursivCallingAction<DivParamCtrlBase>(Controls, CheckParamConfirmAction);
            }
            catch (ConfirmException)
            {
                ShowClickableTipPanel(Resources.ResourceManager.GetString("MsgConfirmParameter", m_cultureSwitcher.Language));
                return false;
            }
            return true;
        }

        /// <summary>
        /// The click handler is removed before it is added, so repeated calls leave a single
        /// subscription.
        /// </summary>
        protected void ShowClickableTipPanel(String text)
        {
            if (m_parentAppPanel != null)
            {
                m_parentAppPanel.ShowTipPanel(text);
                m_parentAppPanel.TipPanel.Click -= BtnConfirm_Click;
                m_parentAppPanel.TipPanel.Click += BtnConfirm_Click;
            }
        }

        protected void HideClickableTipPanel()
        {
            if (m_parentAppPanel != null)
            {
                m_parentAppPanel.HideTipPanel();
                m_parentAppPanel.TipPanel.Click -= BtnConfirm_Click;
            }
        }

        private void RegisterMouseLeaveEvents(Control control)
        {
            control.MouseLeave += Child_MouseLeave;
        }

        private void RegisterMouseClickEvents(Control control)
        {
            control.MouseClick += Child_MouseClick;
        }

        /// <summary>
        /// The control receives the field m_dataSource rather than the dataSource argument; both
        /// hold the same value when called from ToggleTimer_Tick.
        /// </summary>
        private void ToggleTimerAction(DivParamCtrlBase divParamCtrlBase, DateTime now, eDataSource dataSource)
        {
            divParamCtrlBase.HandleToggleTimerEvent(m_dataSource, now);
        }

        private void ControlTimerAction(TextRenderCtrlBase textRenderCtrl, DateTime now)
        {
            textRenderCtrl.CheckDataSourceChanged(now);
        }

        private void ResetDataSourceRecorderAction(TextRenderCtrlBase textRenderCtrl, DateTime now)
        {
            textRenderCtrl.ResetDataSourceRecorder(now);
        }

        private void ConfirmChangeAction(DivParamCtrlBase divParamCtrlBase)
        {
            divParamCtrlBase.ConfirmRequired = false;
        }

        private void CheckParamConfirmAction(DivParamCtrlBase divParamCtrlBase)
        {
            if (divParamCtrlBase.ConfirmRequired)
            {
                throw new ConfirmException();
            }
        }

        private void ShowChangeControlAction(DivParamCtrlBase divParamCtrlBase)
        {
            divParamCtrlBase.ActivateChangeCtrl(DivParamCtrlBase.eActivation.Initial);
        }

        private void ShowDisplayControlAction(DivParamCtrlBase divParamCtrlBase)
        {
            divParamCtrlBase.ActivateDisplayCtrl();
        }

        /// <summary>
        /// Depth-first search. A control of type T gets the action, and its children are not
        /// searched, so a T nested inside another T is never reached. With a null action the tree
        /// is still walked but nothing is called.
        /// </summary>
        private void RecursivCallingAction<T>(Control.ControlCollection controls, Action<T> action) where T : Control
        {
            T t = null;
            foreach (Control control in controls)
            {
                if ((t = control as T) != null)
                {
                    if (action != null)
                    {
                        action(t);
                    }
                }
                else
                {
                    RecursivCallingAction(control.Controls, action);
                }
            }
        }

        /// <summary>
        /// Same traversal as above, with a single timestamp passed to every matched control.
        /// </summary>
        private void RecursivCallingAction<T>(Control.ControlCollection controls, Action<T, DateTime> action, DateTime now) where T : Control
        {
            T t = null;
            foreach (Control control in controls)
            {
                if ((t = control as T) != null)
                {
                    if (action != null)
                    {
                        action(t, now);
                    }
                }
                else
                {
                    RecursivCallingAction(control.Controls, action, now);
                }
            }
        }

        /// <summary>
        /// Same traversal, with both the timestamp and the data source passed on.
        /// </summary>
        private void RecursivCallingAction<T>(Control.ControlCollection controls, Action<T, DateTime, eDataSource> action, DateTime now, eDataSource dataSource) where T : Control
        {
            T t = null;
            foreach (Control control in controls)
            {
                if ((t = control as T) != null)
                {
                    if (action != null)
                    {
                        action(t, now, dataSource);
                    }
                }
                else
                {
                    RecursivCallingAction(control.Controls, action, now, dataSource);
                }
            }
        }

        /// <summary>
        /// A null or empty exclude list lets every control through. Each control that passes gets
        /// the action first, and then its children are visited.
        /// </summary>
        private void RecursivRegisterHandler(Control.ControlCollection controls, IEnumerable<Type> excludeList, Action<Control> action)
        {
            foreach (Control control in controls)
            {
                if (excludeList == null ||
                    excludeList.Count() <= 0 ||
                    !excludeList.Contains(control.GetType()))
                {
                    if (action != null)
                    {
                        action(control);
                    }
                    if (control.Controls.Count > 0)
                    {
                        RecursivRegisterHandler(control.Controls, excludeList, action);
                    }
                }
            }
        }

        /// <summary>
        /// Detaches this panel's timer handlers before disposing. Because this hides Dispose
        /// instead of overriding it, the detach steps run only when the call is made through a
        /// DivParamPanelBase reference.
        /// </summary>
        public new void Dispose()
        {
            ControlTimer.Elapsed -= ControlTime_Elapsed;
            if (m_tmrToggle != null)
            {
                m_tmrToggle.Tick -= ToggleTimer_Tick;
            }
            ((Component)this).Dispose();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(Boolean disposing)
        {
            // The designer container is released only on an explicit dispose, never from the
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DivParamPanelBase
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Name = "DivParamPanelBase";
            this.Size = new System.Drawing.Size(650, 400);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
