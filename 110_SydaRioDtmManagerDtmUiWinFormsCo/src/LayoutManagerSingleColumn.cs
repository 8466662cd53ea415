/*
 * Arranges the controls of a set of layout items in one vertical column of a TableLayoutPanel that
 * is placed on a host control. SetControls stores the host and the items, styles each item's
 * control and adds the panel to the host. ClearControls reverses this and must follow a
 * SetControls call, because it uses the stored host and panel.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace SydaRio.DtmManager.DtmUi.WinFormsControls
{
	internal class LayoutManagerSingleColumn: ILayoutManager
	{
		private Control _applicationView;
    private TableLayoutPanel _layoutControl;

    public ReadOnlyCollection<ILayoutItem> Controls { get; private set; }

    public void ClearControls()
    {
        _applicationView.Controls.Remove(_layoutControl);
        _applicationView = null;
        Controls = null;

        // The panel is only emptied, not discarded, so the next SetControls call reuses it.
        _layoutControl.Controls.Clear();
    }
    
    public void SetControls(Control applicationView, ReadOnlyCollection<ILayoutItem> items)
    {
        _applicationView = applicationView;
        Controls = items;

        List<Control> c = new List<Control>(items.Count);

        foreach (ILayoutItem element in items)
        {
            element.Control.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            // Margins of 8 pixels on the top, left and right and none at the bottom space
            // consecutive rows 8 pixels apart.
            element.Control.Margin = new Padding(8, 8, 8, 0);
            c.Add(element.Control);
        }

        if (_layoutControl == null)
        {
            _layoutControl = CreateLayoutControl();
        }

        // With one column and GrowStyle AddRows, each control gets its own row in item order, so
        // three items fill rows 0, 1 and 2.
        _layoutControl.Controls.AddRange(c.ToArray());
        _applicationView.Controls.Add(_layoutControl);
    }

    private static TableLayoutPanel CreateLayoutControl()
    {
        return new TableLayoutPanel
        {
            Top = 0,
            Left = 0,
            Width = 0,
            Height = 0,
            Anchor = AnchorStyles.Top | AnchorStyles.Left,
            AutoSize = true,
            AutoScroll = false,
            ColumnCount = 1,
            RowCount = 0,
            GrowStyle = TableLayoutPanelGrowStyle.AddRows
        };
    }
	}
}
