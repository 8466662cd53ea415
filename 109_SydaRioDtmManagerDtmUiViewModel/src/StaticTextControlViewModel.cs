/*
 * Non-editable text control view model that holds a height, a width and a label line count as
 * notifying properties. The size values are stored as given, with no range checks.
 */
namespace SydaRio.DtmManager.DtmUi.ViewModel
{
    public class StaticTextControlViewModel : ControlViewModel
    {
        /// <summary>
        /// The label defaults to one line; height and width default to zero.
        /// </summary>
        private int _labelLines = 1;
        private int _controlHeight;
        private int _controlWidth;

        public int ControlHeight
        {
            get { return _controlHeight; }
            set { SetProperty(ref _controlHeight, value, PropertyNames.ControlHeight); }
        }

        public int ControlWidth
        {
            get { return _controlWidth; }
            set { SetProperty(ref _controlWidth, value, PropertyNames.ControlWidth); }
        }

        public int LabelLines
        {
            get { return _labelLines; }
            set { SetProperty(ref _labelLines, value, PropertyNames.LabelLines); }
        }

        public static class PropertyNames
        {
            public const string ControlHeight = "ControlHeight";
            public const string ControlWidth = "ControlWidth";
            public const string LabelLines = "LabelLines";
        }
    }
}
