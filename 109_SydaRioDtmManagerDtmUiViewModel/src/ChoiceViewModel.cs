/*
 * A single selectable entry with a display Caption and an identifying Tag. Each property raises
 * change notification through SetProperty, using literal property names.
 */
namespace SydaRio.DtmManager.DtmUi.ViewModel
{
    using System;

    public class ChoiceViewModel : ViewModelElement
    {
        //
        // Members
        private String _caption;

        private String _tag;

        //
        // Properties
        public String Caption
        {
            get
            {
                return this._caption;
            }

            set
            {
                SetProperty(ref _caption, value, "Caption");
            }
        }

        public String Tag
        {
            get
            {
                return this._tag;
            }

            set
            {
                SetProperty(ref _tag, value, "Tag");
            }
        }
    }
}
