/*
 * Gives one access point for theme values. Each property reads the current IUiTheme on every call
 * and caches nothing, so swapping Theme affects every later read. Values a control already copied,
 * such as the fonts IdentLabelGroup builds, stay as they were.
 */
using System.Drawing;

namespace Ixmerix.UIControlLibrary
{
    /// <summary>
    /// The look of the controls in one place: every value is read from the current theme, so a
    /// new Theme changes all controls created afterwards.
    /// </summary>
    public static class Konstanten
    {
        /// <summary>
        /// Starts with UiTheme2021, so values can be read before any theme is assigned.
        /// </summary>
        private static IUiTheme s_theme = new UiTheme2021();

        public static IUiTheme Theme
        {
            get { return s_theme; }
            // Null is replaced by a fresh UiTheme2021, so s_theme is never null and the getters
            // below need no null check.
            set { s_theme = value ?? new UiTheme2021(); }
        }

        /// <summary>
        /// Only part of IUiTheme has a shortcut here; the tool item shadow, group box border and
        /// about colours are reached through Theme.
        /// </summary>
        public static Color colorText { get { return s_theme.colorText; } }
        public static Color colorHover { get { return s_theme.colorHover; } }
        public static Color colorBackPanel { get { return s_theme.colorBackPanel; } }
        public static Color colorGroupBoxHeader { get { return s_theme.colorGroupBoxHeader; } }
        public static Color colorGroupBoxBack { get { return s_theme.colorGroupBoxBack; } }
        public static Color colorToolBarBottom { get { return s_theme.colorToolBarBottom; } }
        public static Color colorToolBarTop { get { return s_theme.colorToolBarTop; } }
        public static Color colorToolBarSeparator { get { return s_theme.colorToolBarSeparator; } }
        public static Color colorToolBarBorderOuter { get { return s_theme.colorToolBarBorderOuter; } }
        public static Color colorToolBarBorderMiddle { get { return s_theme.colorToolBarBorderMiddle; } }
        public static Color colorToolBarBorderInner { get { return s_theme.colorToolBarBorderInner; } }
        public static Color colorDataGridViewSelection { get { return s_theme.colorDataGridViewSelection; } }
        public static Color colorSFBackgroundDark { get { return s_theme.colorSFBackgroundDark; } }
        public static Color colorReadOnlyTextBox { get { return s_theme.colorReadOnlyTextBox; } }
        public static Color colorUnconfirmedModified { get { return s_theme.colorUnconfirmedModified; } }
        public static Color colorPanelDivider { get { return s_theme.colorPanelDivider; } }
        public static Color colorTextBoxDisabled { get { return s_theme.colorTextBoxDisabled; } }
        public static int panelDividerWidth { get { return s_theme.panelDividerWidth; } }
        public static int itemDividerWidth { get { return s_theme.itemDividerWidth; } }
        public static Font basisFont { get { return s_theme.basisFont; } }
        public static Font captionFont { get { return s_theme.captionFont; } }
    }
}
