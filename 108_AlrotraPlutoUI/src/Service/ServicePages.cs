/*
 * Lets the user open a *.sev service file, decompresses it with a fixed password, parses it as XML
 * and lists the root's child elements. For each TeleErrorLog or TeleAccessLog element it adds a
 * child node under the page's node, whose content pairs a list page type with the element's
 * base64-decoded reply. ServiceErrorListCtrl then shows such a reply in place of asking the
 * device, and asks the device as usual when it was given no data. Child nodes are only added when
 * LoadFile runs while the page already has an AssignedNode.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Ixmerix.UIControlLibrary;
using Telnelin.Compress;
using Telnelin.I18N;
using Telnelin.Services;
using Telnelin.UIControlLibrary;
using Alrotra.PlutoUI.Diagnosis;
using Resources = Alrotra.PlutoUI.Properties.Resources;

namespace Alrotra.PlutoUI.Service
{
    // Pages the views open by type (ControlTag), made like the classes beside them.

    /// <summary>
    /// Evaluates a service file: Open reads a file that DeviceServiceFileItem wrote (*.sev, the
    /// "Service" document zipped with the password it uses), lists the replies it holds and adds
    /// the error list and the access list it holds as children of the page's node.
    /// </summary>
    public class ServiceFileOpenCtrl : DtmAppContent
    {
        /// <summary>
        /// SharpZip.DecompressData needs this password to unpack the file, so it must be the one
        /// the file was zipped with.
        /// </summary>
        private const string Password = "SerForDev";

        private readonly Lookup m_lookup;
        private readonly CultureSwitcher m_cultureSwitcher;
        private readonly TextBox m_tbFile = new TextBox { ReadOnly = true, Dock = DockStyle.Fill };
        private readonly ListBox m_lbContent = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };

        public ServiceFileOpenCtrl(Lookup lookup)
            : base(lookup)
        {
            m_lookup = lookup;
            m_cultureSwitcher = lookup != null ? lookup.LookFor<CultureSwitcher>() : null;
            Name = "ServiceFileOpenCtrl";
            Dock = DockStyle.Fill;

            Button open = new Button { AutoSize = true, Text = GetText("ServiceFileOpen") };
            open.Click += Open_Click;
            TableLayoutPanel fileRow = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 3 };
            fileRow.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            fileRow.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            fileRow.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            fileRow.Controls.Add(new Label { AutoSize = true, Anchor = AnchorStyles.Left, Text = GetText("ServiceFile") }, 0, 0);
            fileRow.Controls.Add(m_tbFile, 1, 0);
            fileRow.Controls.Add(open, 2, 0);
            // WinForms docks the last-added control first, so fileRow, added after the list box,
            // takes the top and the list box fills the rest.
            Controls.Add(m_lbContent);
            Controls.Add(fileRow);
        }

        private string GetText(string key)
        {
            // A null culture makes ResourceManager.GetString fall back to the current UI culture.
            return Resources.ResourceManager.GetString(key, m_cultureSwitcher != null ? m_cultureSwitcher.Language : null);
        }

        private void Open_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = GetText("ServiceFile") + " (*.sev)|*.sev";
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                // A missing file, a wrong password, malformed XML or bad base64 all end up in this
                // message box instead of escaping the click handler.
                try
                {
                    LoadFile(dialog.FileName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, GetText("ServiceFile"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>Reads the service file and shows its content and its lists.</summary>
        public void LoadFile(string fileName)
        {
            // The file is decompressed and parsed before any control changes, so a file that fails
            // here leaves the previous display as it was.
            XDocument service = XDocument.Parse(SharpZip.DecompressData(File.ReadAllBytes(fileName), Password));
            m_tbFile.Text = fileName;
            m_lbContent.Items.Clear();
            foreach (XElement element in service.Root.Elements())
            {
                // A leaf element shows its text length, e.g. a 400-character base64 reply reads
                // "TeleErrorLog: 400 characters"; an element with children shows its name only.
                m_lbContent.Items.Add(element.Name.LocalName + (element.HasElements ? string.Empty : ": " + element.Value.Length + " characters"));
            }

            // Without a tree node only the file name and the content list are updated.
            if (AssignedNode == null)
            {
                return;
            }
            // Clearing first keeps a second load from adding the list nodes twice.
            AssignedNode.Nodes.Clear();
            AddList(service, "TeleErrorLog", "NodeDiagnosisListService", typeof(ServiceErrorListCtrl));
            AddList(service, "TeleAccessLog", "NodeAccessListService", typeof(ServiceAccessListCtrl));
            AssignedNode.Expand();
        }

        private void AddList(XDocument service, string element, string nodeText, Type page)
        {
            // Only the first element with this name is used, and a file without it gets no node
            // for that list.
            XElement reply = service.Root.Elements(element).FirstOrDefault();
            if (reply == null)
            {
                return;
            }
            LeTreeNode node = new LeTreeNode(GetText(nodeText));
            // The decoded bytes travel with the page type, matching the (Lookup, byte[])
            // constructors of the list pages.
            node.Content.AppContent = new ControlTag(page, m_lookup, Convert.FromBase64String(reply.Value));
            AssignedNode.Nodes.Add(node);
        }
    }

    /// <summary>
    /// The error list of the service tab: without data the connected device's (as
    /// DeviceErrorListCtrl), with data the error log reply a service file holds.
    /// </summary>
    public class ServiceErrorListCtrl : DeviceErrorListCtrl
    {
        /// <summary>
        /// Null means the page reads the connected device's error log.
        /// </summary>
        private readonly byte[] m_data;

        public ServiceErrorListCtrl(Lookup lookup, byte[] data)
            : base(lookup)
        {
            m_data = data;
            Name = "ServiceErrorListCtrl";
        }

        /// <summary>
        /// With data, nothing is shown until the control has a parent; ShowErrorLog clears the list
        /// first, so repeated calls don't pile up rows.
        /// </summary>
        public override void RequestData()
        {
            if (m_data == null)
            {
                base.RequestData();
            }
            else if (Parent != null)
            {
                ShowErrorLog(m_data);
            }
        }
    }
}
