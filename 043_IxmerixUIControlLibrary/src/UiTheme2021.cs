/*
 * Holds one set of theme values for the IUiTheme interface: colors, divider widths and fonts, all
 * as plain settable properties with no logic behind them. The constructor gives every property a
 * default, then the style block at its end overrides the base font, the group box colors and the
 * panel back color. Callers see only the final values, and setting any property later replaces
 * that value alone.
 */
using Ixmerix.UIControlLibrary;
using System.Drawing;

namespace Ixmerix.UIControlLibrary
{
    public class UiTheme2021 : IUiTheme
    {
        #region IUiTheme Members

        public Color colorText
        {
            get;
            set;
        }

        public Color colorHover
        {
            get;
            set;
        }

        public Color colorToolBarBottom
        {
            get;
            set;
        }

        public Color colorToolBarTop
        {
            get;
            set;
        }

        public Color colorToolBarSeparator
        {
            get;
            set;
        }

        public Color colorToolItemShadowChecked
        {
            get;
            set;
        }

        public Color colorToolItemShadowHover
        {
            get;
            set;
        }

        public Color colorToolItemShadowPress
        {
            get;
            set;
        }

        public Color colorToolBarBorderOuter
        {
            get;
            set;
        }

        public Color colorToolBarBorderMiddle
        {
            get;
            set;
        }

        public Color colorToolBarBorderInner
        {
            get;
            set;
        }

        public Color colorPanelDivider
        {
            get;
            set;
        }

        public Color colorReadOnlyTextBox
        {
            get;
            set;
        }

        public Color colorSFBackgroundDark
        {
            get;
            set;
        }

        public Color colorGroupBoxHeader
        {
            get;
            set;
        }

        public Color colorGroupBoxBorderOuter
        {
            get;
            set;
        }

        public Color colorGroupBoxBorderInner
        {
            get;
            set;
        }

        public Color colorAboutBack
        {
            get;
            set;
        }

        public Color colorUnconfirmedModified
        {
            get;
            set;
        }

        public int panelDividerWidth
        {
            get;
            set;
        }

        public int itemDividerWidth
        {
            get;
            set;
        }

        public Font basisFont
        {
            get;
            set;
        }

        public Font captionFont
        {
            get;
            set;
        }

        public Color colorGroupBoxBack
        {
            get;
            set;
        }

        public Color colorBackPanel
        {
            get;
            set;
        }

        public Color colorTextBoxDisabled
        {
            get;
            set;
        }

        /// <inheritdoc/>
        public Color colorDataGridViewSelection
        {
            get;
            set;
        }

        #endregion

        public UiTheme2021()
        {
            // Three-argument FromArgb gives a fully opaque color; colorText and colorToolBarBottom
            // share the same RGB value.
            colorText = System.Drawing.Color.FromArgb(65, 74, 84);
            colorHover = System.Drawing.Color.FromArgb(229, 38, 93);
            colorToolBarBottom = System.Drawing.Color.FromArgb(65, 74, 84);
            colorToolBarTop = System.Drawing.Color.FromArgb(94, 102, 111);
            colorToolBarSeparator = System.Drawing.Color.FromArgb(149, 154, 159);
            // Four-argument FromArgb takes alpha first: 40 of 255 makes this a faint light
            // overlay.
            colorToolItemShadowChecked = System.Drawing.Color.FromArgb(40, 236, 236, 236);
            // Black overlays with alpha 70 for hover and 100 for press, so pressing darkens more
            // than hovering.
            colorToolItemShadowHover = System.Drawing.Color.FromArgb(70, 0, 0, 0);
            colorToolItemShadowPress = System.Drawing.Color.FromArgb(100, 0, 0, 0);
            colorToolBarBorderOuter = System.Drawing.Color.FromArgb(236, 236, 236);
            colorToolBarBorderMiddle = System.Drawing.Color.FromArgb(159, 163, 168);
            colorToolBarBorderInner = System.Drawing.Color.FromArgb(87, 96, 105);
            colorPanelDivider = System.Drawing.Color.White;
            colorReadOnlyTextBox = System.Drawing.Color.FromArgb(210, 210, 210);
            colorSFBackgroundDark = System.Drawing.Color.FromArgb(162, 165, 169);
            // Chartreuse here is replaced by Transparent in the style block below.
            colorGroupBoxHeader = System.Drawing.Color.Chartreuse;
            colorGroupBoxBorderOuter = System.Drawing.Color.FromArgb(169, 174, 190);
            colorGroupBoxBorderInner = System.Drawing.Color.FromArgb(250, 250, 250);
            colorAboutBack = System.Drawing.Color.FromArgb(124, 127, 136);
            colorUnconfirmedModified = System.Drawing.Color.FromArgb(250, 206, 7);
            
            panelDividerWidth = 5;
            itemDividerWidth = 2;

            // Replaced below by a bold font built from the same system default, so the theme does
            // not end with this plain value.
            basisFont = SystemFonts.DefaultFont;
            captionFont = SystemFonts.CaptionFont;

            colorGroupBoxBack = Color.FromArgb(202, 205, 208);
            colorBackPanel = Color.FromArgb(239, 239, 239);
            // Kept as the system color SystemColors.Control, which follows the user's system
            // colors rather than a fixed RGB value.
            colorTextBoxDisabled = SystemColors.Control;

            // Color is a value type, so this copies the current group box back (202, 205, 208);
            // the later overrides of colorGroupBoxBack leave it unchanged.
            colorDataGridViewSelection = colorGroupBoxBack;

            #region create styles
            // CI15 style 
            basisFont = new Font(SystemFonts.DefaultFont, FontStyle.Bold);
            // Style overrides run last and win: colorGroupBoxBack is set to Transparent and then
            // to (250, 250, 250), which is the value kept, while the border and header colors end
            // transparent.
            colorGroupBoxBack = Color.Transparent;
            colorGroupBoxBorderInner = Color.Transparent;
            colorGroupBoxBorderOuter = Color.Transparent;
            colorGroupBoxBack = Color.FromArgb(250, 250, 250);
            colorGroupBoxHeader = Color.Transparent;
            // The panel background ends white instead of the (239, 239, 239) assigned above.
            colorBackPanel = Color.White;
            #endregion
        }
    }
}
