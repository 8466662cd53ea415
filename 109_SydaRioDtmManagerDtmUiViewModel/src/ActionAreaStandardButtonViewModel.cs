/*
 * Action-area button view model that records which standard button it stands for, reporting
 * changes to ButtonId under the PropertyNames.ButtonId key.
 */
namespace SydaRio.DtmManager.DtmUi.ViewModel
{
    public class ActionAreaStandardButtonViewModel : ActionAreaButtonViewModel
    {
        private StandardActionButtonId _buttonId;

        public StandardActionButtonId ButtonId
        {
            get { return _buttonId; }
            set { SetProperty(ref _buttonId, value, PropertyNames.ButtonId); }
        }

        public static class PropertyNames
        {
            public const string ButtonId = "ButtonId";
        }
    }
}
