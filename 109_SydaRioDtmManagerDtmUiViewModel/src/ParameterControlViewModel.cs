/*
 * Base view model for an editable parameter that folds its availability, refresh, validation,
 * semantic-error and modified properties into one display State with a message. Each of these is a
 * notifying property, and OnPropertyChanged routes their changes to UpdateState, which picks the
 * highest-priority condition and stores it in State and StateMessage. State and StateMessage have
 * protected setters and are not in the trigger list, so writing them does not recompute the state.
 * Subclasses supply value conversion through ApplyValueFromString and ConvertValueToString.
 */
using System.Linq;

namespace SydaRio.DtmManager.DtmUi.ViewModel
{
    public abstract class ParameterControlViewModel : ControlViewModel
    {
        /// <summary>
        /// Starts available, visible and valid, so a new control shows ParameterState.Normal, the
        /// zero value of _state.
        /// </summary>
        private bool _available = true;
        private bool _enableIconTooltip;
        private int _labelLines = 1;
        private bool _modified;
        private bool _refreshing;
        private string _semanticError;
        private ParameterState _state;
        private string _stateMessage;
        private string _tooltip;
        private string _unit;
        private bool _valid = true;
        private string _validatorError;
        private bool _visible = true;

        /// <summary>
        /// Implemented by subclasses to take a value given as text; TextControlViewModel validates
        /// it and then sets ValidatorError, Valid and Value.
        /// </summary>
        public abstract void ApplyValueFromString(string value);

        /// <summary>
        /// Inverse of ApplyValueFromString: it renders the current value as text.
        /// </summary>
        public abstract string ConvertValueToString();

        public bool Available
        {
            get { return _available; }
            set { SetProperty(ref _available, value, PropertyNames.Available); }
        }

        public bool EnableIconTooltip
        {
            get { return _enableIconTooltip; }
            set { SetProperty(ref _enableIconTooltip, value, PropertyNames.EnableIconTooltip); }
        }

        public int LabelLines
        {
            get { return _labelLines; }
            set { SetProperty(ref _labelLines, value, PropertyNames.LabelLines); }
        }

        public bool Modified
        {
            get { return _modified; }
            set { SetProperty(ref _modified, value, PropertyNames.Modified); }
        }

        public bool Refreshing
        {
            get { return _refreshing; }
            set { SetProperty(ref _refreshing, value, PropertyNames.Refreshing); }
        }

        public string SemanticError
        {
            get { return _semanticError; }
            set { SetProperty(ref _semanticError, value, PropertyNames.SemanticError); }
        }

        public ParameterState State
        {
            get { return _state; }
            // Only this class and its subclasses can write State; UpdateState is its usual writer.
            protected set { SetProperty(ref _state, value, PropertyNames.State); }
        }

        public string StateMessage
        {
            get { return _stateMessage; }
            protected set { SetProperty(ref _stateMessage, value, PropertyNames.StateMessage); }
        }

        public string Tooltip
        {
            get { return _tooltip; }
            set { SetProperty(ref _tooltip, value, PropertyNames.Tooltip); }
        }

        public string Unit
        {
            get { return _unit; }
            set { SetProperty(ref _unit, value, PropertyNames.Unit); }
        }

        public bool Valid
        {
            get { return _valid; }
            set { SetProperty(ref _valid, value, PropertyNames.Valid); }
        }

        public string ValidatorError
        {
            get { return _validatorError; }
            set { SetProperty(ref _validatorError, value, PropertyNames.ValidatorError); }
        }

        public bool Visible
        {
            get { return _visible; }
            set { SetProperty(ref _visible, value, PropertyNames.Visible); }
        }

        /// <summary>
        /// Recomputes the state for the seven properties that feed it. Other names, including State
        /// and StateMessage themselves, are ignored here, which keeps UpdateState from triggering
        /// itself again.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName)
        {
            switch (propertyName)
            {
                case PropertyNames.EnableIconTooltip:
                case PropertyNames.Modified:
                case PropertyNames.SemanticError:
                case PropertyNames.ValidatorError:
                case PropertyNames.Valid:
                case PropertyNames.Refreshing:
                case PropertyNames.Available:
                    UpdateState();
                    break;
            }
        }

        /// <summary>
        /// Picks the first matching condition in this priority order: unavailable, refreshing,
        /// validator failure, semantic error, modified, normal. For example, with Available true,
        /// Refreshing false, Valid false and Modified true, the result is Invalid with
        /// ValidatorError as the message, and the modified state is hidden.
        /// </summary>
        protected virtual void UpdateState()
        {
            ParameterState state;
            string stateMessage;

            if (!Available)
            {
                state = ParameterState.Unavailable;
                // Informational messages appear only when EnableIconTooltip is set; the messages
                // in the two Invalid branches always appear.
                stateMessage = EnableIconTooltip ? "Value is not available!" : string.Empty;
            }
            else if (Refreshing)
            {
                state = ParameterState.Refreshing;
                stateMessage = EnableIconTooltip ? "This value is read from device periodically!" : string.Empty;
            }
            else if (!Valid)
            {
                state = ParameterState.Invalid;
                stateMessage = ValidatorError;
            }
            else if (!string.IsNullOrEmpty(SemanticError))
            {
                state = ParameterState.Invalid;
                stateMessage = SemanticError;
            }
            else if (Modified)
            {
                state = ParameterState.Modified;
                stateMessage = EnableIconTooltip ? "This value is modified!" : string.Empty;
            }
            else
            {
                state = ParameterState.Normal;
                stateMessage = string.Empty;
            }

            // Assigns only on a real difference, so an unchanged state causes no setter call.
            if (state != State)
            {
                State = state;
            }

            if (stateMessage != StateMessage)
            {
                StateMessage = stateMessage;
            }
        }

        /// <summary>
        /// Keys passed to SetProperty; each one matches the name of its property, and Value serves
        /// the Value property of the typed subclass.
        /// </summary>
        public static class PropertyNames
        {
            public const string Available = "Available";
            public const string EnableIconTooltip = "EnableIconTooltip";
            public const string LabelLines = "LabelLines";
            public const string Modified = "Modified";
            public const string Refreshing = "Refreshing";
            public const string SemanticError = "SemanticError";
            public const string State = "State";
            public const string StateMessage = "StateMessage";
            public const string Tooltip = "Tooltip";
            public const string Unit = "Unit";
            public const string Valid = "Valid";
            public const string ValidatorError = "ValidatorError";
            public const string Value = "Value";
            public const string Visible = "Visible";
        }
    }
}
