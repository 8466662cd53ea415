/*
 * An ApplicationViewViewModel that adds a LayoutManager reference and a VerticalDivider flag, both
 * change-notifying. Controls and state handling come from the base class.
 */
namespace SydaRio.DtmManager.DtmUi.ViewModel
{
    using System;

    public class GenericApplicationViewViewModel : ApplicationViewViewModel
    {
        //
        // Members
        private LayoutManager _layoutManager;

        private Boolean _verticalDivider;

        //
        // Properties
        public LayoutManager LayoutManager
        {
            get
            {
                return this._layoutManager;
            }

            set
            {
                SetProperty(ref _layoutManager, value, PropertyNames.LayoutManager);
            }
        }

        public Boolean VerticalDivider
        {
            get
            {
                return this._verticalDivider;
            }

            set
            {
                SetProperty(ref _verticalDivider, value, PropertyNames.VerticalDivider);
            }
        }

        /// <summary>
        /// Declared new because it hides ApplicationViewViewModel.PropertyNames. The Controls and
        /// AutoSizeLabels names must still be taken from the base class.
        /// </summary>
        public static new class PropertyNames
        {
            public const String LayoutManager = "LayoutManager";

            public const String VerticalDivider = "VerticalDivider";
        }
    }
}
