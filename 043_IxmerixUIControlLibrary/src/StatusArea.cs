/*
 * StatusArea builds a bottom-docked status strip as a fixed row of named items, each followed by a
 * separator, ending with the message item. Each StatusItem holds a state map from a state name to
 * Content (image and text), which the Initialize… helpers fill with one entry per enum value, only
 * some of them with an image. SetLanguage then loads every tooltip and state text from the
 * resource manager, keyed by the item name and the state-map keys under m_cultureInfo. Assigning
 * CultureInfo reloads them. The indexer creates unknown items on demand, each with a separator, in
 * front of the message item.
 */
namespace Ixmerix.UIControlLibrary
{
	using System;
	using System.Windows.Forms;
	using System.Collections.Generic;
	using System.Data;
	using System.Drawing;
	
	public class StatusArea : LeStatusStrip
    {
        public static readonly Size IMG_SIZE = new Size(16, 16);

        public const int MIN_WIDTH_IMG = 16;
        public const int MIN_WIDTH_TXT = 90;
        /// <summary>
        /// 90 + 16 = 106 pixels, for items that show an icon and text.
        /// </summary>
        public const int MIN_WIDTH_BOTH = MIN_WIDTH_TXT + MIN_WIDTH_IMG;

        /// <summary>
        /// Shared by every resource lookup below. When it is null, ResourceManager.GetString falls
        /// back to the current UI culture.
        /// </summary>
        private System.Globalization.CultureInfo m_cultureInfo = Properties.Resources.Culture;
        #region	Des-/construction

        /// <summary>
		/// Default constructor.
		/// </summary>
		public StatusArea() : base()
		{
            Dock = DockStyle.Bottom;
            ShowItemToolTips = true;
            // Initialize must run first: SetLanguage finds the items by name and skips any name
            // not yet present.
            Initialize();
            SetLanguage(m_cultureInfo);
        }

        #endregion

        /// <summary>
        /// An item the area does not hold yet is created on first access (see AddItem); null only
        /// when an item carries the key's name but is not a StatusItem.
        /// </summary>
        public StatusItem this[eStatusAreaItems key]
        {
            get 
            {
                // Items are named after the enum member's name, so key.ToString() is the lookup
                // key used everywhere in this class.
                if (!Items.ContainsKey(key.ToString()))
                    return AddItem(key);
                return Items[key.ToString()] as StatusItem;
            }
        }

        /// <summary>
        /// Adds an item for a name the views use beyond the fixed ones (such as the communication
        /// DTM's ProtocolState, MC6040's UserPermission and LogTransaction), with its separator, in
        /// front of the message item. Its state map holds the connection, communication and sum-parameter
        /// states (their names do not overlap), so any of these states can be shown in it.
        /// </summary>
        private StatusItem AddItem(eStatusAreaItems key)
        {
            StatusItem item = new StatusItem();
            item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            item.Name = key.ToString();
            item.MinWidth = MIN_WIDTH_BOTH;
            // All three helpers write into the same dictionary with Add, which throws on a
            // repeated key. Each helper may run only once per item.
            InitializeConnectionState(item);
            InitializeCommunicationState(item);
            InitializeSumParamState(item);
            SetItemLanguage(m_cultureInfo, item);

            // Missing message item: the new pair is appended at the end.
            int index = Items.IndexOfKey(eStatusAreaItems.Message.ToString());
            if (index < 0)
                index = Items.Count;
            // The separator is inserted first, and the item then goes into the same index and
            // pushes it one place right. With the message at 16, the item lands at 16, the
            // separator at 17 and the message at 18.
            Items.Insert(index, new StatusStripSeparator());
            Items.Insert(index, item);
            return item;
        }

        public MsgStatusItem MessageItem 
        {
            // Null when no item has this name or the item is not a MsgStatusItem.
            get { return Items[eStatusAreaItems.Message.ToString()] as MsgStatusItem; }
        }

        public System.Globalization.CultureInfo CultureInfo
        {
            set
            {
                // The field is set before SetLanguage, which reads the field rather than its
                // argument.
                m_cultureInfo = value;
                SetLanguage(m_cultureInfo);
            }
            get { return m_cultureInfo; }
        }

        /// <summary>
        /// The order of Items.Add fixes the on-screen order: connection, communication, data
        /// source, instance data set, sum parameters, direct mode, user, user level, then message
        /// (indices 0 to 16 with separators between). Every item but the last has a separator right
        /// after it, which SetItemVisibility relies on. User and UserLevel get no state map, so
        /// localization only sets their tooltip.
        /// </summary>
        private void Initialize()
        {
            StatusItem item = new StatusItem();
            item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            item.Name = eStatusAreaItems.ConnectionState.ToString();
            item.MinWidth = MIN_WIDTH_BOTH;
            InitializeConnectionState(item);
            Items.Add(item);

            Items.Add(new StatusStripSeparator());

            item = new StatusItem();
            item.DisplayStyle = ToolStripItemDisplayStyle.Image;
            item.Name = eStatusAreaItems.CommunicationState.ToString();
            item.MinWidth = MIN_WIDTH_IMG;
            InitializeCommunicationState(item);
            Items.Add(item);

            Items.Add(new StatusStripSeparator());

            item = new StatusItem();
            item.Name = eStatusAreaItems.DataSource.ToString();
            item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            item.MinWidth = MIN_WIDTH_BOTH;
            InitializeDataSource(item);
            Items.Add(item);

            Items.Add(new StatusStripSeparator());

            item = new StatusItem();
            item.DisplayStyle = ToolStripItemDisplayStyle.Image;
            item.MinWidth = MIN_WIDTH_IMG;
            item.Name = eStatusAreaItems.InstanceDataSet.ToString();
            InitializeInstanceDataSet(item);
            Items.Add(item);

            Items.Add(new StatusStripSeparator());

            item = new StatusItem();
            item.DisplayStyle = ToolStripItemDisplayStyle.Image;
            item.Name = eStatusAreaItems.SumParamState.ToString();
            item.MinWidth = MIN_WIDTH_IMG;
            InitializeSumParamState(item);
            Items.Add(item);

            Items.Add(new StatusStripSeparator());

            item = new StatusItem();
            item.DisplayStyle = ToolStripItemDisplayStyle.Image;
            item.Name = eStatusAreaItems.DirectMode.ToString();
            item.MinWidth = MIN_WIDTH_IMG;
            InitializeDirectMode(item);
            Items.Add(item);

            Items.Add(new StatusStripSeparator());

            item = new StatusItem();
            item.DisplayStyle = ToolStripItemDisplayStyle.Text;
            item.Name = eStatusAreaItems.User.ToString();
            item.MinWidth = MIN_WIDTH_TXT;
            Items.Add(item);

            Items.Add(new StatusStripSeparator());

            item = new StatusItem();
            item.DisplayStyle = ToolStripItemDisplayStyle.Text;
            item.MinWidth = MIN_WIDTH_TXT;
            item.Name = eStatusAreaItems.UserLevel.ToString();
            Items.Add(item);

            Items.Add(new StatusStripSeparator());

            MsgStatusItem msgItem = new MsgStatusItem();            
            msgItem.Name = eStatusAreaItems.Message.ToString();
            InitializeMessageItem(msgItem);
            Items.Add(msgItem);
        }

        private void SetLanguage(System.Globalization.CultureInfo cultureInfo)
        {
            StatusItem item = null;

            // Unlike the indexer, this lookup creates nothing: names missing from Items give null
            // and are skipped, and so are items that are not StatusItems.
            foreach (eStatusAreaItems key in Enum.GetValues(typeof(eStatusAreaItems)))
            {
                item = Items[key.ToString()] as StatusItem;
                if (item == null)
                    continue;
                SetItemLanguage(m_cultureInfo, item);
            }
        }

        private void SetItemLanguage(System.Globalization.CultureInfo cultureInfo, StatusItem item)
        {
            // The tooltip resource is named after the item. A missing resource yields an empty
            // string rather than null.
            item.ToolTipText = Properties.Resources.ResourceManager.GetString(item.Name, m_cultureInfo) ?? string.Empty;
            // Each state's text comes from a resource named after the state key. States added
            // after this call get no text until the language is set again.
            foreach (KeyValuePair<string, StatusItem.Content> entry in item.StateMap)
                entry.Value.Text = Properties.Resources.ResourceManager.GetString(entry.Key, m_cultureInfo) ?? string.Empty;
        }

		private void InitializeConnectionState(StatusItem item)
		{
			Dictionary<string, StatusItem.Content> stateMap = item.StateMap;
            StatusItem.Content content = null;

            // Every enum value gets an entry, so a state with no case below still maps to a
            // Content without an image. The same holds in the other Initialize… helpers.
            foreach (StatusItem.eConnectionState eCnnState in Enum.GetValues(typeof(StatusItem.eConnectionState)))
			{
                content = new StatusItem.Content();
                switch (eCnnState)
                {
                    case StatusItem.eConnectionState.Connecting:
                        // The Icon(Icon, Size) constructor picks the icon image closest to 16×16,
                        // and ToBitmap turns it into the Image that Content holds.
                        content.Image = new Icon(Properties.Resources.IcoConnecting, IMG_SIZE).ToBitmap();
                        break;

                    case StatusItem.eConnectionState.Connected:
                        content.Image = new Icon(Properties.Resources.IcoConnected, IMG_SIZE).ToBitmap();
                        break;

                    case StatusItem.eConnectionState.Disconnecting:
                        content.Image = new Icon(Properties.Resources.IcoDisconnecting, IMG_SIZE).ToBitmap();
                        break;

                    case StatusItem.eConnectionState.Disconnected:
                        content.Image = new Icon(Properties.Resources.IcoDisconnected, IMG_SIZE).ToBitmap();
                        break;

                    case StatusItem.eConnectionState.ConnectionDisturbed:
                        content.Image = new Icon(Properties.Resources.IcoCommunicationProblems, IMG_SIZE).ToBitmap();
                        break;
                }
               
                stateMap.Add(eCnnState.ToString(), content);
			}
		}

		private void InitializeCommunicationState(StatusItem item)
		{
			Dictionary<string, StatusItem.Content> stateMap = item.StateMap;
            StatusItem.Content content = null;

            foreach (StatusItem.eCommunicationState eCommState in Enum.GetValues(typeof(StatusItem.eCommunicationState)))
			{
				content = new StatusItem.Content();
				switch (eCommState)
				{
                    case StatusItem.eCommunicationState.Inactive:
                        content.Image = Properties.Resources.loading_grey_16x16;
                        break;

                    case StatusItem.eCommunicationState.Active:
                        content.Image = Properties.Resources.loading_ixmerixRed_16x16;
                        break;
				}
			    stateMap.Add(eCommState.ToString(), content);
			}
		}

		private void InitializeDataSource(StatusItem item)
		{
			Dictionary<string, StatusItem.Content> stateMap = item.StateMap;
            StatusItem.Content content = null;

            foreach (StatusItem.eDataSource eDataSrc in Enum.GetValues(typeof(StatusItem.eDataSource)))
			{
				content = new StatusItem.Content();
				switch (eDataSrc)
				{
					case StatusItem.eDataSource.DataSet:
                        content.Image = new Icon(Properties.Resources.IcoDatabase, IMG_SIZE).ToBitmap();
						break;

					case StatusItem.eDataSource.Device:
                        content.Image = new Icon(Properties.Resources.IcoDevice, IMG_SIZE).ToBitmap();
						break;

					case StatusItem.eDataSource.DeviceAndDataSet:
                        content.Image = new Icon(Properties.Resources.IcoSynchronized, IMG_SIZE).ToBitmap();
						break;

					case StatusItem.eDataSource.DeviceLocked:
                        content.Image = Properties.Resources.Locked;
						break;
				}
			    stateMap.Add(eDataSrc.ToString(), content);
			}
		}

		private void InitializeInstanceDataSet(StatusItem item)
		{
			Dictionary<string, StatusItem.Content> stateMap = item.StateMap;
            StatusItem.Content content = null;

            foreach (StatusItem.eInstanceDataSet eInstSaved in Enum.GetValues(typeof(StatusItem.eInstanceDataSet)))
			{
				content = new StatusItem.Content();
				// Only Modified gets an image; every other value maps to an empty Content.
				if (eInstSaved == StatusItem.eInstanceDataSet.Modified)
                    content.Image = new Icon(Properties.Resources.IcoDataSetUnequalDevice, IMG_SIZE).ToBitmap();
				
                stateMap.Add(eInstSaved.ToString(), content);
			}
		}

		private void InitializeSumParamState(StatusItem item)
		{
			Dictionary<string, StatusItem.Content> stateMap = item.StateMap;
            StatusItem.Content content = null;

            foreach (StatusItem.eSumParamState eSumState in Enum.GetValues(typeof(StatusItem.eSumParamState)))
			{
				content = new StatusItem.Content();
				switch (eSumState)
				{
					case StatusItem.eSumParamState.Modified:
                        content.Image = Properties.Resources.ValueChangesByUser;
						break;

					case StatusItem.eSumParamState.Invalid:
                        content.Image = Properties.Resources.InvalidValue;
						break;

					case StatusItem.eSumParamState.Insecure:
                        content.Image = new Icon(Properties.Resources.IcoInsecureValue, IMG_SIZE).ToBitmap();
						break;
				}
				stateMap.Add(eSumState.ToString(), content);
			}
		}

		private void InitializeDirectMode(StatusItem item)
		{
			Dictionary<string, StatusItem.Content> stateMap = item.StateMap;
            StatusItem.Content content = null;

            // Entries carry no image; what they show is only the text SetItemLanguage loads from
            // resources.
            foreach (StatusItem.eDirectMode eDirMode in Enum.GetValues(typeof(StatusItem.eDirectMode)))
			{
                content = new StatusItem.Content();
                stateMap.Add(eDirMode.ToString(), content);
			}
		}

		private void InitializeMessageItem(StatusItem item)
		{
			Dictionary<string, Image> imageMap = item.ImageMap;
            // Without an image map there is nothing to fill, so the message item keeps no icons.
            if (imageMap == null)
                return;
            
            Image image = null;

            foreach (MsgStatusItem.eMessageIcon eMsgIcon in Enum.GetValues(typeof(MsgStatusItem.eMessageIcon)))
			{
				image = null;
				// Only Error has an image; every other icon name maps to null.
				if (eMsgIcon == MsgStatusItem.eMessageIcon.Error)
					image = new Icon(Properties.Resources.IcoDeviceFailure, IMG_SIZE).ToBitmap();

                imageMap.Add(eMsgIcon.ToString(), image);
			}
		}

        public bool ToggleVisibility()
        {
            // Returns the getter's value, which in WinForms is false while a parent is hidden even
            // when the strip itself is set visible.
            Visible = !Visible;
            return Visible;
        }

        public void SetItemVisibility(eStatusAreaItems key, bool visible)
        {
            // Goes through the indexer, so a key not shown yet is first created, with its
            // separator, and then hidden or shown.
            StatusItem item = this[key];

            if (item == null)
                return;

            item.Visible = visible;

            // The item was just found or inserted under this name, so the index is normally valid;
            // the check guards the case where it is not.
            int index = Items.IndexOfKey(key.ToString());
            if (index < 0)
                return; //nicht gefunden

            // The separator that belongs to an item sits directly after it. The message item is
            // last, so it has none and the method stops here.
            index++;
            if (index >= Items.Count)
                return;
            
            StatusStripSeparator separator = Items[index] as StatusStripSeparator;
            if (separator != null)
                separator.Visible = visible;
        }

	}

}
