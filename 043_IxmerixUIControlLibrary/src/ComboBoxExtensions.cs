using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary.Utils;

namespace Ixmerix.UIControlLibrary
{
	public static class ComboBoxExtensions
	{
		/// <summary>
		/// GetComboBoxInfo() requires ComboBoxInfo. This is a Windows structure...obviously 
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		[SuppressMessage("ReSharper", "InconsistentNaming")]
		internal struct COMBOBOXINFO
		{
			public Int32 cbSize;
			public RECT rcItem;
			public RECT rcButton;
			public ComboBoxButtonState buttonState;
			public IntPtr hwndCombo;
			public IntPtr hwndEdit;
			public IntPtr hwndList;
		}

		[StructLayout(LayoutKind.Sequential)]
		[SuppressMessage("ReSharper", "InconsistentNaming")]
		internal struct RECT
		{
			/// <summary>
			/// Sequential layout and this field order must match the native structure the call
			/// fills.
			/// </summary>
			public Int32 Left, Top, Right, Bottom;
		}

		[SuppressMessage("ReSharper", "InconsistentNaming")]
		internal enum ComboBoxButtonState
		{
			STATE_SYSTEM_NONE = 0,
			STATE_SYSTEM_INVISIBLE = 0x8000,
			STATE_SYSTEM_PRESSED = 0x0008
		}

		/// <summary>
		/// Returns false on failure; DisplayWidth then keeps its fallback value.
		/// </summary>
		[DllImport("user32.dll")]
		internal static extern bool GetComboBoxInfo(IntPtr hWnd, ref COMBOBOXINFO pcbi);

		/// <summary>
		/// Default have combobox minus this width for showing.
		/// </summary>
		private const int DefaultWidthOffset = 25;

		/// <summary>
		/// Gets the width of how big is the display area of combobox.
		/// </summary>
		/// <param name="comboBox">the combox box to check</param>
		/// <returns>the width of combobox display area</returns>
		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Reviewed. Suppression is OK here.")]
		[SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1404:CodeAnalysisSuppressionMustHaveJustification", Justification = "Reviewed. Suppression is OK here.")]
		public static int DisplayWidth(this ComboBox comboBox)
		{
			// If an exception is thrown before the fallback is assigned (e.g. a null combo box),
			// the result stays 0.
			int displayWidth = 0;

			try
			{
				// Value for default case
				displayWidth = comboBox.Width - DefaultWidthOffset;

				// Set up the structure that we're gonna use
				var info = new COMBOBOXINFO();
				// Windows requires cbSize to be set before the call, or the call fails.
				info.cbSize = Marshal.SizeOf(info);

				// Get the info. Windows API call
				if (GetComboBoxInfo(comboBox.Handle, ref info))
				{
					// rcItem is the text area; Abs keeps the width positive even if the edges come
					// back reversed.
					displayWidth =
						Math.Abs(info.rcItem.Right - info.rcItem.Left);
				}
			}
			catch (Exception)
			{
			}

			return displayWidth;
		}

		/// <summary>
		/// Gets the combo box preferred width depends on their items
		/// </summary>
		/// <param name="comboBox">the combo box </param>
		/// <returns>the preferred width value or 0</returns>
		[SuppressMessage("StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed. Suppression is OK here.")]
		public static int GetPreferredWidth(this ComboBox comboBox)
		{
			if (comboBox == null)
			{
				return 0;
			}

			// Keeps the non-text part of the box and swaps the text area for the widest item:
			// width 120, text area 95, widest item 150 gives 175. With no items, only 25 remains.
			var width = comboBox.DisplayWidth();
			var maxWidthDropDown = 0;
			foreach (var item in comboBox.Items)
			{
				maxWidthDropDown =
					Math.Max(TextRenderer.MeasureText(item.ToString(),
						comboBox.Font).Width, maxWidthDropDown);
			}

			if (maxWidthDropDown > width)
			{
				return maxWidthDropDown - width + comboBox.Width;
			}

			return comboBox.Width - width + maxWidthDropDown;
		}


		/// <summary>
		/// Gets the selected combobox item.
		/// </summary>
		/// <typeparam name="T">The type of data content.</typeparam>
		/// <param name="comboBox">The combo box.</param>
		/// <returns>The selected combo box item.</returns>
		public static ComboBoxItem<T> GetSelectedItem<T>(this ComboBox comboBox)
		{
			// Returns null for a null combo box, no selection, or an item that is not
			// ComboBoxItem<T>.
			ComboBoxItem<T> result = null;

			if (comboBox != null)
			{
				result = comboBox.SelectedItem as ComboBoxItem<T>;
			}

			return result;
		}

		/// <summary>
		/// Gets the selected key of combobox item.
		/// </summary>
		/// <param name="comboBox">The combo box.</param>
		/// <returns>The selected combo box item key.</returns>
		public static string GetSelectedKey(this ComboBox comboBox)
		{
			// Returns an empty string, never null, when nothing usable is selected.
			var item = comboBox.GetSelectedItem<string>();
			if (item != null)
				return item.Content;

			return string.Empty;
		}

		/// <summary>
		/// Gets the selected text of combobox item.
		/// </summary>
		/// <param name="comboBox">The combo box.</param>
		/// <returns>The selected combo box item text.</returns>
		public static string GetSelectedText(this ComboBox comboBox)
		{
			var item = comboBox.GetSelectedItem<string>();
			if (item != null)
				return item.DisplayMember;

			return string.Empty;
		}

	}
}
