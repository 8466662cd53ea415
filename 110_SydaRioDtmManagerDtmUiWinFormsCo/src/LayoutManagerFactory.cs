#region Using-Directives

using System;

#endregion

namespace SydaRio.DtmManager.DtmUi.WinFormsControls
{
    /// <summary>
    /// Factor class for creating layout managers
    /// </summary>
    internal static class LayoutManagerFactory
    {
        /// <summary>
        /// Creates a layout manager of the specified type
        /// </summary>
        /// <param name="layoutManager">The layout manager type</param>
        /// <param name="verticalDivider">Flag to set divider (only for double column layout)</param>
        /// <exception cref="ArgumentException">Raised when <paramref name="layoutManager"/> has an unknown value.</exception>
        /// <returns>A layout manager of the specified type.</returns>
        public static ILayoutManager CreateLayoutManager(ViewModel.LayoutManager layoutManager, Boolean verticalDivider)
        {
            ILayoutManager manager;

            // Maps each viewmodel layout choice to a new manager instance; every call yields a
            // fresh, empty manager.
            switch (layoutManager)
            {
                case ViewModel.LayoutManager.SingleColumnLayout:
                    manager = new LayoutManagerSingleColumn();
                    break;
                case ViewModel.LayoutManager.DoubleColumnLayout:
                    // The divider flag is only used by the double column layout and is ignored by
                    // the others.
                    manager = new LayoutManagerDoubleColumn(verticalDivider);
                    break;
                case ViewModel.LayoutManager.DummyLayout:
                    manager = new LayoutManagerDummy();
                    break;
                default:
                    // Any value outside the three known layouts, including an undefined enum
                    // value, is rejected here.
                    throw new ArgumentException("Unknown type of layout manager", "layoutManager");
            }

            return manager;
        }
    }
}
