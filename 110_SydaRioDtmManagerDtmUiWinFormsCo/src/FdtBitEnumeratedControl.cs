/*
 * Shows a parameter as a label, a state icon and a vertical column of check boxes, one per bit
 * enumerator of the attached view model, with the unit label hidden. AttachViewModelElement drops
 * any previous model, refreshes all properties, builds the boxes, subscribes to model changes,
 * hands the model to the state icon and then lays everything out. ReleaseViewModelElement undoes
 * those steps and removes the boxes. Model PropertyChanged events come back through
 * UpdateProperty. Both that method and each box's EnabledChanged handler write TabStop, so
 * whichever runs last decides it.
 */
namespace SydaRio.DtmManager.DtmUi.WinFormsControls
{
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using SydaRio.DtmManager.DtmUi.ViewModel;

    public partial class FdtBitEnumeratedControl : FdtParameterControl , IDtmUiArea<SydaRio.DtmManager.DtmUi.ViewModel.BitEnumeratedControlViewModel>
    {
        #region Private Fields

        /// <summary>
        /// Null until a model is attached and again after release. CreateBitEnumerators builds it
        /// only while it is null, so a release must come before each rebuild.
        /// </summary>
        private BitEnumeratedCheckBox[] _bitEnumeratedCheckBoxes;

        #endregion

        #region Public Constructors

        public FdtBitEnumeratedControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Properties

        public BitEnumeratedControlViewModel ViewModelElement { get; private set; }

        #endregion

        #region Public Methods

        public void AttachViewModelElement(BitEnumeratedControlViewModel viewModelElement)
        {
            if(viewModelElement == null)
            {
                throw new ArgumentNullException("viewModelElement");
            }
            // Releasing first unhooks the old model and clears its boxes, which lets
            // CreateBitEnumerators below build a fresh set for the new model.
            ReleaseViewModelElement();
            ViewModelElement = viewModelElement;
            // A null property name makes the base handlers and the TabStop rule refresh everything
            // at once.
            UpdateProperty(null);
            CreateBitEnumerators(ViewModelElement.BitEnumerators);
            ViewModelElement.PropertyChanged += HandleViewModelElementPropertyChanged;
            StateIconControl.AttachViewModelElement(viewModelElement);
            // Layout runs last because it iterates the box array and needs the boxes to exist.
            ResizeControls();
        }

        public void ReleaseViewModelElement()
        {
            if(ViewModelElement != null)
            {
                StateIconControl.ReleaseViewModelElement();
                ViewModelElement.PropertyChanged -= HandleViewModelElementPropertyChanged;
                ClearBitEnumerators();
                ViewModelElement = null;
            }
        }

        #endregion

        #region Private Methods

        private void ClearBitEnumerators()
        {
            if (_bitEnumeratedCheckBoxes != null)
            {
                foreach (BitEnumeratedCheckBox checkBox in _bitEnumeratedCheckBoxes)
                {
                    // Each box is removed from the control, unhooked from the enabled handler and
                    // detached from its bit enumerator before the array is dropped.
                    this.Controls.Remove(checkBox);
                    checkBox.EnabledChanged -= HandleBitEnumeratedCheckBoxEnabledChanged;
                    checkBox.ReleaseViewModelElement();
                }
                _bitEnumeratedCheckBoxes = null;
            }
        }

        /// <summary>
        /// Builds only when no set exists. Null enumerators give an empty set.
        /// </summary>
        private void CreateBitEnumerators(IList<BitEnumeratorViewModel> enumerators)
        {
            if (_bitEnumeratedCheckBoxes == null)
            {
                enumerators = enumerators ?? new BitEnumeratorViewModel[0];

                _bitEnumeratedCheckBoxes = new BitEnumeratedCheckBox[enumerators.Count];

                for (int i = 0; (i < enumerators.Count); i++)
                {
                    BitEnumeratedCheckBox checkBox = new BitEnumeratedCheckBox();
                    // The application view is passed on only if this control already has one when
                    // the boxes are built.
                    if (this.ApplicationView != null)
                    {
                        checkBox.SetApplicationView(this.ApplicationView);
                    }
                    checkBox.AttachViewModelElement(enumerators[i]);
                    _bitEnumeratedCheckBoxes[i] = checkBox;
                    checkBox.EnabledChanged += HandleBitEnumeratedCheckBoxEnabledChanged;
                }

                this.Controls.AddRange(_bitEnumeratedCheckBoxes);
            }
        }

        /// <summary>
        /// Runs whenever any box's Enabled changes. TabStop becomes true if at least one box is
        /// enabled: two disabled boxes and one enabled box give true. Null entries are skipped.
        /// </summary>
        private void HandleBitEnumeratedCheckBoxEnabledChanged(object sender, System.EventArgs e)
        {
            bool tabStop = false;
            foreach (BitEnumeratedCheckBox chk in _bitEnumeratedCheckBoxes)
            {
                if (chk != null)
                {
                    tabStop = tabStop || chk.Enabled;
                }
            }

            this.TabStop = tabStop;
        }

        private void HandleViewModelElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateProperty(e.PropertyName);
        }

        private void ResizeControls()
        {
            Label label = this.LabelControl;
            ParameterStateIcon stateIcon = this.StateIconControl;

            label.Location = Point.Empty;
            label.Size = CalculateLabelSize(160, 24);

            // Wrapped labels are top-aligned so their text starts on the top row of the control.
            if (this.LabelLines > 1)
            {
                label.TextAlign = ContentAlignment.TopLeft;
            }

            int maxHeight = label.Height;

            // state icon
            stateIcon.Left = label.Right;
            stateIcon.Top = 0;
            stateIcon.Size = new Size(16, 16);
            maxHeight = maxHeight > stateIcon.Height ? maxHeight : stateIcon.Height;

            // value 

            int buttonWidth = 0;
            // Every box gets the width of the widest text plus 30, so the column has one even
            // width.
            foreach (BitEnumeratedCheckBox b in _bitEnumeratedCheckBoxes)
            {
                Size s = Utility.MeasureButtonBaseString(b, b.Text); 
                buttonWidth = (buttonWidth < s.Width) ? s.Width : buttonWidth;
            }
            int left = stateIcon.Right + 10;
            int top = 0;

            // Boxes stack downward with a 10-pixel gap. With three boxes 16 high, the tops are 0,
            // 26 and 52, top ends at 78, and the column height below becomes 68.
            for (int i = 0; i < _bitEnumeratedCheckBoxes.Length; i++)
            {
                BitEnumeratedCheckBox c = _bitEnumeratedCheckBoxes[i];

                c.Left = left;
                c.Top = top;
                c.Size = new Size(buttonWidth + 30, 16);

                top += c.Height + 10;
            }
            this.Controls.AddRange(_bitEnumeratedCheckBoxes);
            // Subtracting 10 removes the gap added after the last box.
            int controlHeight = top - 10;
            maxHeight = maxHeight > controlHeight ? maxHeight : controlHeight;

            // unit
            this.UnitControl.Visible = false;

            // adjust this
            Control refControl = (_bitEnumeratedCheckBoxes.Length == 0) ? stateIcon : _bitEnumeratedCheckBoxes[0];
            // Width runs to the right edge of the first box, or of the state icon when there are
            // no boxes. All boxes share left and width, so the first one stands for the whole
            // column.
            this.Size = new Size(refControl.Right, maxHeight);
        }

        private void UpdateProperty(string propertyName)
        {
            OnControlPropertyChanged(ViewModelElement, propertyName);
            OnParameterControlPropertyChanged(ViewModelElement, propertyName);
            // Only full refreshes and Enabled or ReadOnly changes recompute TabStop. The control
            // is focusable when the parameter is enabled and not read-only.
            if (string.IsNullOrEmpty(propertyName) || propertyName == "Enabled" || propertyName == "ReadOnly")
            {
                this.TabStop = ViewModelElement.Enabled && !ViewModelElement.ReadOnly;
            }

        }

        #endregion
    }
}
