/*
 * Lists what a theme supplies: colours for text, tool bars, tool items, group boxes, panels, text
 * boxes and grid selection, plus two divider widths and two fonts. Every member is a read-write
 * property, so a theme's values can still be changed after it is created.
 */
using System.Drawing;

namespace Ixmerix.UIControlLibrary
{
    /// <summary>
    /// Colours, widths and fonts of one look of the DTM user interface (UiTheme2021 is one);
    /// Konstanten hands the current theme's values to the controls.
    /// </summary>
    public interface IUiTheme
    {
        Color colorText { get; set; }
        Color colorHover { get; set; }
        Color colorToolBarBottom { get; set; }
        Color colorToolBarTop { get; set; }
        Color colorToolBarSeparator { get; set; }
        Color colorToolItemShadowChecked { get; set; }
        Color colorToolItemShadowHover { get; set; }
        Color colorToolItemShadowPress { get; set; }
        Color colorToolBarBorderOuter { get; set; }
        Color colorToolBarBorderMiddle { get; set; }
        Color colorToolBarBorderInner { get; set; }
        Color colorPanelDivider { get; set; }
        Color colorReadOnlyTextBox { get; set; }
        Color colorSFBackgroundDark { get; set; }
        Color colorGroupBoxHeader { get; set; }
        Color colorGroupBoxBorderOuter { get; set; }
        Color colorGroupBoxBorderInner { get; set; }
        Color colorAboutBack { get; set; }
        Color colorUnconfirmedModified { get; set; }
        int panelDividerWidth { get; set; }
        int itemDividerWidth { get; set; }
        /// <summary>
        /// Konstanten hands this value out unchanged, and IdentLabelGroup builds its three fonts
        /// from its family and size.
        /// </summary>
        Font basisFont { get; set; }
        Font captionFont { get; set; }
        Color colorGroupBoxBack { get; set; }
        Color colorBackPanel { get; set; }
        Color colorTextBoxDisabled { get; set; }
        Color colorDataGridViewSelection { get; set; }
    }
}
