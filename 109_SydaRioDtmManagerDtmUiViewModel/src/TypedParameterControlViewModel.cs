/*
 * Adds a typed Value to the parameter base, notified under the shared PropertyNames.Value key.
 */
namespace SydaRio.DtmManager.DtmUi.ViewModel
{
    public abstract class TypedParameterControlViewModel<TValue> : ParameterControlViewModel
    {
        private TValue _value;

        public TValue Value
        {
            get { return _value; }
            set { SetProperty(ref _value, value, PropertyNames.Value); }
        }
    }
}
