/*
 * Holds two process pages. FrontWindowPollution polls the device's operating parameters with at
 * most one request outstanding, and shows the cover state of each good reply in a large label.
 * UdpViewerBeamsDACtrl opens a StateImageReceiver each time it gets a parent and closes it when it
 * loses one or is disposed. Each finished scan is redrawn as a polyline of distance over beam
 * index. Both pages pass results from their callbacks to the UI thread with BeginInvoke.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Telnelin.I18N;
using Telnelin.RS6045.UDP;
using Telnelin.Services;
using Telnelin.TransactionService;
using Telnelin.UIControlLibrary;
using Alrotra.Telegrams.RS.Pluto;
using Resources = Alrotra.PlutoUI.Properties.Resources;
using SystemImage = Telnelin.RS6045.Telegrams.SystemImage;
using Beam = Telnelin.RS6045.Telegrams.Beam;

namespace Alrotra.PlutoUI.Process
{
    // Pages the views open by type (ControlTag), made like the classes beside them.

    /// <summary>
    /// The state of the front window (optics cover) as the device reports it in its operating
    /// parameters (CoverState: clean, dirty1, dirty2), read once a second while the page is shown.
    /// </summary>
    public class FrontWindowPollution : CyclicDataUpdateCtrl
    {
        private readonly CultureSwitcher m_cultureSwitcher;
        private readonly Label m_lblState = new Label { AutoSize = true, Font = new Font(FontFamily.GenericSansSerif, 14, FontStyle.Bold), Margin = new Padding(10) };

        protected override IContainer Components { get; set; }

        public FrontWindowPollution(Lookup lookup)
            : base(lookup, 1000)
        {
            Name = "FrontWindowPollution";
            Dock = DockStyle.Fill;
            m_cultureSwitcher = lookup != null ? lookup.LookFor<CultureSwitcher>() : null;
            FlowLayoutPanel layout = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, FlowDirection = FlowDirection.TopDown };
            layout.Controls.Add(new Label { AutoSize = true, Margin = new Padding(10, 10, 10, 0), Text = Resources.ResourceManager.GetString("NodeFrontWindowsStatus", m_cultureSwitcher != null ? m_cultureSwitcher.Language : null) });
            layout.Controls.Add(m_lblState);
            Controls.Add(layout);
            // The label starts at "-" until the first reply arrives.
            ResetDisplay();
        }

        /// <summary>The state shown now (the CoverState of the last reply, "-" without one).</summary>
        public string State
        {
            get { return m_lblState.Text; }
        }

        protected override void RequestDynamicData()
        {
            // One request at a time: a poll while the last one waits for its reply is skipped.
            if (Connected && Interlocked.Exchange(ref m_waiting, 1) == 0)
            {
                // Each request uses a fresh GUID string as its transaction id, and
                // OnOperatingParameterRes receives the reply.
                TeleOperatingParameterReq request = new TeleOperatingParameterReq();
                m_transService.TransactionRequest(Guid.NewGuid().ToString("D"), request.Serialize(), m_lookup, OnOperatingParameterRes, request.Header2Type, request.Header2Dest);
            }
        }

        /// <summary>
        /// Holds 0 when idle and 1 while a request is outstanding. Interlocked.Exchange returns the
        /// old value, so only a caller that finds 0 sends.
        /// </summary>
        private int m_waiting;

        private void OnOperatingParameterRes(ITransactionCommand command)
        {
            try
            {
                // A reply that carries an Exception leaves the label as it was. Only an exception
                // thrown while parsing or reading the reply shows "-".
                if (command.Exception == null)
                {
                    TeleOperatingParameterRes res = new TeleOperatingParameterRes();
                    res.Deserialize(command.RecvData);
                    ShowState(res.Content.CoverState.ToString());
                }
            }
            catch (Exception)
            {
                ShowState("-");
            }
            finally
            {
                // Runs on every path, so a failed reply does not block later polls.
                m_waiting = 0;
            }
        }

        protected override void ResetDisplay()
        {
            ShowState("-");
        }

        private void ShowState(string state)
        {
            // The callback may come on another thread. Before the handle exists the value is
            // dropped, since BeginInvoke needs a handle.
            if (InvokeRequired)
            {
                if (IsHandleCreated)
                {
                    BeginInvoke(new Action<string>(ShowState), state);
                }
                return;
            }
            m_lblState.Text = state;
        }
    }

    /// <summary>
    /// The beams the device sends as UDP state images: while the page is shown, 119's
    /// StateImageReceiver listens on the port of the UDP viewer settings and every complete scan
    /// is drawn as the distance of each beam over its index.
    /// </summary>
    public class UdpViewerBeamsDACtrl : DtmAppContent
    {
        /// <summary>
        /// The port is read again at every Listen and in every scan label, rather than stored once.
        /// </summary>
        private readonly Func<int> m_port;
        private readonly Label m_lblInfo = new Label { Dock = DockStyle.Top, AutoSize = true, Padding = new Padding(6) };
        private readonly BeamsPanel m_beams = new BeamsPanel { Dock = DockStyle.Fill };
        private StateImageReceiver m_receiver;

        /// <summary>
        /// Null settings fall back to the Port of a new UdpViewerSettingsData.
        /// </summary>
        public UdpViewerBeamsDACtrl(Lookup lookup, UdpViewerSettingsData settings)
            : this(lookup, () => settings != null ? settings.Port : new UdpViewerSettingsData().Port)
        {
        }

        /// <summary>For a view that keeps the port in settings of its own (102's).</summary>
        protected UdpViewerBeamsDACtrl(Lookup lookup, Func<int> port)
            : base(lookup)
        {
            m_port = port;
            Name = "UdpViewerBeamsDACtrl";
            Dock = DockStyle.Fill;
            Controls.Add(m_beams);
            Controls.Add(m_lblInfo);
        }

        /// <summary>The last complete scan (null before the first).</summary>
        public SystemImage SystemImage
        {
            get { return m_beams.Image; }
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            // Closing first means a re-parented page listens again on the current port, and a page
            // with no parent has nothing listening.
            StopReceiving();
            if (Parent != null)
            {
                int port = m_port();
                m_receiver = new StateImageReceiver();
                m_receiver.SystemImageComplete += OnSystemImageComplete;
                try
                {
                    m_receiver.Listen(port);
                    m_lblInfo.Text = "UDP " + port;
                }
                catch (Exception ex)
                {
                    // If Listen throws, the message shows in the label. The receiver stays
                    // assigned, so StopReceiving still closes it later.
                    m_lblInfo.Text = "UDP " + port + ": " + ex.Message;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                StopReceiving();
            }
            base.Dispose(disposing);
        }

        private void StopReceiving()
        {
            if (m_receiver != null)
            {
                // The handler is detached before Close, so a closed receiver no longer reaches
                // this control.
                m_receiver.SystemImageComplete -= OnSystemImageComplete;
                m_receiver.Close();
                m_receiver = null;
            }
        }

        private void OnSystemImageComplete(object sender, SystemImageEventArgs e)
        {
            if (IsDisposed || !IsHandleCreated)
            {
                return;
            }
            BeginInvoke(new Action(() =>
            {
                SystemImage image = e.SystemImage;
                // Example: scan 42 with 271 beams on port 2112 reads "UDP 2112: scan 42, 271
                // beams".
                m_lblInfo.Text = string.Format("UDP {0}: scan {1}, {2} beams", m_port(), image.ExtStateImage.ScanNo, image.Beams.Length);
                m_beams.Image = image;
                m_beams.Invalidate();
            }));
        }

        private class BeamsPanel : Panel
        {
            public SystemImage Image;

            public BeamsPanel()
            {
                DoubleBuffered = true;
                BackColor = Color.White;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                Beam[] beams = Image != null ? Image.Beams : null;
                // DrawLines needs at least two points, so an image with fewer beams draws nothing.
                if (beams == null || beams.Length < 2)
                {
                    return;
                }
                int first = beams.Min(b => b.Index);
                // Setting last to at least first+1, and maxDistance to at least 1, keeps the
                // divisors above zero. Example on a 401x201 panel with indices 0 to 100 and a
                // largest distance of 2000: beam 50 at distance 1000 maps to x = 50*400/100 = 200
                // and y = 200 - 1000*200/2000 = 100.
                int last = System.Math.Max(beams.Max(b => b.Index), first + 1);
                float maxDistance = System.Math.Max(beams.Max(b => (int)b.Distance), 1);
                PointF[] points = beams.Select(b => new PointF(
                    (b.Index - first) * (Width - 1) / (float)(last - first),
                    Height - 1 - b.Distance * (Height - 1) / maxDistance)).ToArray();
                e.Graphics.DrawLines(Pens.Blue, points);
            }
        }
    }
}
