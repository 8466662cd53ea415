/*
 * Builds the DataGridView cells of an adapter row, picking the cell kind and menu entries from the
 * adapter's selected interface. RS232, USB and USB Profibus get a combo box of local adapter names
 * ordered by the number inside each name, while other interfaces get a plain text cell.
 * GetActionsControl returns a DataGridViewDropDownButtonCell whose menu items carry an
 * ActionCommand tag for the OnActionClick handler. ShowAdapterSettings opens a serial port dialog
 * for those three interfaces and reports whether it closed with OK, and GetInterfaceControl lists
 * the adapter's interfaces under localized names.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Telnelin.DriverInterface;
using Telnelin.FDT.StdCommUI.Properties;
using Telnelin.I18N;
using Telnelin.Services;
using Alrotra.StdProtocol;
using Alrotra.StdProtocol.BusInformation;
using Ixmerix.UIControlLibrary.Comm;
using Ixmerix.UIControlLibrary.Utils;
using Telnelin.SerialInterface.UI;

namespace Telnelin.FDT.StdCommUI{

	public static class DtmAdapterHelper{
		/// <summary>
		/// Stored in each menu item's Tag so an OnActionClick handler can tell Scan from Settings.
		/// </summary>
		public enum ActionCommand{ Scan, Settings}

		public static DataGridViewCell GetAdapterControl(DtmAdapter adapter){
			DataGridViewCell cell = null;

			if (adapter.LeStdBusInfo.ComConfig.SelectedInterface == LeStdComConfig.eInterfaceList.eRs232 ||
				adapter.LeStdBusInfo.ComConfig.SelectedInterface == LeStdComConfig.eInterfaceList.eUsb ||
				adapter.LeStdBusInfo.ComConfig.SelectedInterface == LeStdComConfig.eInterfaceList.eUsbProfibus){
				List<string> list = new List<string>();
				bool ccfound = false;

				foreach (LocalAdapterItem adapterItem in adapter.LocalAdapters){
					list.Add(adapterItem.ToString());
					if (adapterItem.ToString().Equals(adapter.ConnectString)){
						ccfound = true;
					}
				}
				// Adds the configured connect string when no local adapter matches it, so the
				// combo list always contains the current value.
				if (!ccfound){
					list.Add(adapter.ConnectString);
				}
				DataGridViewComboBoxCell chnl = new DataGridViewComboBoxCell{DropDownWidth = 200};
				try{
					// Orders names by their embedded number, so COM3 comes before COM10.
					list.Sort(SortPortnameDelegate);   
					chnl.DataSource = list;
				}
				catch (ArgumentNullException e){
				}
				cell = chnl;
			}
			else{
				cell = new DataGridViewTextBoxCell();
			}

			return cell;
		}


		public static DataGridViewDropDownButtonCell GetActionsControl(DtmAdapter adapter, CultureInfo cultureInfo){
			DataGridViewDropDownButtonCell action = new DataGridViewDropDownButtonCell();
			// RS232 adds Scan first, making it the active action, then Settings when allowed; USB
			// variants get only Settings, CAN LAN and Ethernet only Scan, and any other interface
			// returns a cell with an empty menu and no active action.
			if (adapter.LeStdBusInfo.ComConfig.SelectedInterface == LeStdComConfig.eInterfaceList.eRs232){
				ToolStripMenuItem actScan = new ToolStripMenuItem(Resources.ResourceManager.GetString("DeviceScan", cultureInfo), Resources.Search16){Tag = ActionCommand.Scan};
				action.AddAction(actScan);

				SerialInterfaceBase serialInterface = adapter.LeStdBusInfo.ComConfig.GetInterface<SerialInterfaceBase>();
				SerialDCR4x5xInterface dcrInterface = serialInterface as SerialDCR4x5xInterface;
				// On RS232 the Settings action appears for a serial interface, and for a 4x5x
				// interface only when it reports the type "Serial".
				if (serialInterface != null && (dcrInterface == null || dcrInterface.InterfaceType == "Serial")){
					ToolStripMenuItem actSettings = new ToolStripMenuItem(Resources.ResourceManager.GetString("InterfaceSettings", cultureInfo), Resources.IfSettings16){Tag = ActionCommand.Settings};
					action.AddAction(actSettings);
				}
			}
			else if (adapter.LeStdBusInfo.ComConfig.SelectedInterface == LeStdComConfig.eInterfaceList.eUsb ||
					 adapter.LeStdBusInfo.ComConfig.SelectedInterface == LeStdComConfig.eInterfaceList.eUsbProfibus){
				ToolStripMenuItem actSettings = new ToolStripMenuItem(Resources.ResourceManager.GetString("InterfaceSettings", cultureInfo), Resources.IfSettings16){Tag = ActionCommand.Settings};
				action.AddAction(actSettings);
			}
			else if (adapter.LeStdBusInfo.ComConfig.SelectedInterface == LeStdComConfig.eInterfaceList.eCANLAN ||
					 adapter.LeStdBusInfo.ComConfig.SelectedInterface == LeStdComConfig.eInterfaceList.eEthernet){
				ToolStripMenuItem actScan = new ToolStripMenuItem(Resources.ResourceManager.GetString("DeviceScan", cultureInfo), Resources.Search16){Tag = ActionCommand.Scan};
				action.AddAction(actScan);

			}

			return action;
		}

		/// <summary>
		/// Returns false without showing anything when the interface is not one of the three serial
		/// kinds or has no serial interface object.
		/// </summary>
		public static bool ShowAdapterSettings(IWin32Window parent, DtmAdapter adapter, Lookup lookup){
			if (adapter.LeStdBusInfo.ComConfig.SelectedInterface == LeStdComConfig.eInterfaceList.eRs232 ||
				adapter.LeStdBusInfo.ComConfig.SelectedInterface == LeStdComConfig.eInterfaceList.eUsb ||
				adapter.LeStdBusInfo.ComConfig.SelectedInterface == LeStdComConfig.eInterfaceList.eUsbProfibus){

				SerialInterfaceBase serialInterface = adapter.LeStdBusInfo.ComConfig.GetInterface<SerialInterfaceBase>();
				if (serialInterface != null){
					CultureSwitcher culture = lookup.LookFor<CultureSwitcher>();
					SerialPortSettingsForm form = new SerialPortSettingsForm(lookup, culture.Language);

					List<string> list = new List<string>();
					// Port choices are only the local adapters, without the connect string that
					// GetAdapterControl may append.
					foreach (LocalAdapterItem adapterItem in adapter.LocalAdapters){
						list.Add(adapterItem.ToString());
					}
					form.PortNames = list.ToArray();
					form.SerialPortSettings = new SerialPortSettings(serialInterface);

					// Any dialog result other than OK makes the method return false.
					if (form.ShowDialog(parent) == DialogResult.OK){
						return true;
					}
				}
			}
			return false;
		}


		public static DataGridViewCell GetInterfaceControl(DtmAdapter adapter, CultureInfo cultureInfo){
			List<ComboBoxItem<LeStdComConfig.eInterfaceList>> infs = new List<ComboBoxItem<LeStdComConfig.eInterfaceList>>();

			foreach (LeStdComConfig.eInterfaceList inter in adapter.Interfaces){
				// Each entry pairs the enum value, bound as the cell value through Content, with a
				// resource string looked up by the enum's name in the given culture.
				infs.Add(new ComboBoxItem<LeStdComConfig.eInterfaceList>(inter, Alrotra.StdProtocol.Properties.Resources.ResourceManager.GetString(inter.ToString(), cultureInfo)));
			}

			DataGridViewComboBoxCell cchanels = new DataGridViewComboBoxCell();
			cchanels.DropDownWidth = 200;
			cchanels.DisplayMember = "DisplayMember";
			cchanels.ValueMember = "Content";
			try{
				cchanels.DataSource = infs;
			}
			catch (ArgumentNullException e){
			}

			return cchanels;
		}

		private static int SortPortnameDelegate(string i1, string i2){
			// Only the first run of digits in each name is used.
			string m1 = Regex.Match(i1, @"\d+").Value;
			string m2 = Regex.Match(i2, @"\d+").Value;
			int i, j;
			// A name without digits, or with a number too large for an int, fails to parse and
			// compares as 0.
			Int32.TryParse(m1, out i);
			Int32.TryParse(m2, out j);
			// Both numbers are non-negative, so the difference cannot overflow: COM3 against COM10
			// gives 3 - 10 = -7.
			return i - j;
		}
	}
}
