namespace SydaRio.DtmManager.DtmUi.ViewModel
{
    /// <summary>
    /// Base of every control placed in an application view.
    /// </summary>
    public abstract class ControlViewModel : ViewModelElement
    {
        //
        // Members
        private int _column;

        /// <summary>
        /// Controls start enabled and begin a new row by default.
        /// </summary>
        private bool _enabled = true;
        private string _label;

        private bool _newRow = true;

        private bool _readOnly;

        private string _tag;

        private int _x;
        private int _y;

        //
        // Constructors and destructors
        //
        protected ControlViewModel()
        {
        }

        //
        // Properties
        //
        public int Column
        {
            get
            {
                return this._column;
            }

            set
            {
                SetProperty(ref _column, value, PropertyNames.Column);
            }
        }

        /// <summary>
        /// Gets or sets a value that indicates if the field is enabled, which allows editing it.
        /// </summary>
        public bool Enabled
        {
            get
            {
                return this._enabled;
            }

            set
            {
                SetProperty(ref _enabled, value, PropertyNames.Enabled);
            }
        }

        /// <summary>
        /// Gets a value that indicates if the field is read only.
        /// This has presendence over the <see cref="Enabled"/> property.
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return this._readOnly;
            }

            set
            {
                SetProperty(ref _readOnly, value, PropertyNames.ReadOnly);
            }
        }

        /// <summary>
        /// Gets the item's label, which is the identifier displayed at the left of the field.
        /// </summary>
        public string Label
        {
            get
            {
                return this._label;
            }

            set
            {
                SetProperty(ref _label, value, PropertyNames.Label);
            }
        }

        public int LocationX
        {
            get { return _x; }
            set { SetProperty(ref _x, value, PropertyNames.LocationX); }
        }

        public int LocationY
        {
            get { return _y; }
            set { SetProperty(ref _y, value, PropertyNames.LocationY); }
        }

        public bool NewRow
        {
            get
            {
                return this._newRow;
            }

            set
            {
                SetProperty(ref _newRow, value, PropertyNames.NewRow);
            }
        }

        public string Tag
        {
            get { return _tag; }
            set { SetProperty(ref _tag, value, PropertyNames.Tag); }
        }

        //
        // Constants
        public static class PropertyNames
        {
            public const string Column = "Column";

            public const string Enabled = "Enabled";

            public const string ReadOnly = "ReadOnly";

            public const string Label = "Label";

            public const string LocationX = "LocationX";

            public const string LocationY = "LocationY";

            public const string NewRow = "NewRow";

            public const string Tag = "Tag";
        }
    }
}
