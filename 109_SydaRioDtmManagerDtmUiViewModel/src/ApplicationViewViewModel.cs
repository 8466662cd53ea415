/*
 * A view that owns a flat list of controls and derives its own State from them. SetControls swaps
 * the list: it moves the PropertyChanged subscription from the old controls to the new ones, then
 * recomputes State. After that, any control's State change triggers a fresh recomputation. The
 * view's State is the highest ParameterState among its parameter controls, so a raised control
 * state propagates up to whoever listens to this view.
 */
namespace SydaRio.DtmManager.DtmUi.ViewModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Collections.ObjectModel;

    public class ApplicationViewViewModel : ApplicationViewBaseViewModel
    {
        //
        // Members
        private Boolean _autoSizeLabels;

        /// <summary>
        /// Null when no controls were set. FindControlsByTag and GetViewState treat null as an
        /// empty list.
        /// </summary>
        private ReadOnlyCollection<ControlViewModel> _controls;

        //
        // Properties
        public Boolean AutoSizeLabels
        {
            get
            {
                return this._autoSizeLabels;
            }

            set
            {
                SetProperty(ref _autoSizeLabels, value, PropertyNames.AutoSizeLabels);
            }
        }

        public ReadOnlyCollection<ControlViewModel> Controls
        {
            get
            {
                return this._controls;
            }
        }

        //
        // Methods
        public override ControlViewModel[] FindControlsByTag(string tag)
        {
            List<ControlViewModel> result = new List<ControlViewModel>();
            if (Controls != null)
            {
                foreach (ControlViewModel control in Controls)
                {
                    // Uses plain string equality, so a null tag matches the controls whose Tag is
                    // null.
                    if (control.Tag == tag)
                    {
                        result.Add(control);
                    }
                }
            }

            return result.ToArray();
        }

        public void SetControls(IList<ControlViewModel> controls)
        {
            // The old controls are unsubscribed first, so a replaced control can no longer change
            // this view's state.
            if (this._controls != null)
            {
                foreach (ControlViewModel control in this._controls)
                {
                    control.PropertyChanged -= ControlPropertyChanged;
                }
            }

            if (controls != null)
            {
                ReadOnlyCollection<ControlViewModel> controlsReadOnly = new ReadOnlyCollection<ControlViewModel>(new List<ControlViewModel>(controls));
                // The new list is stored before the loop subscribes, so the handlers are attached
                // to the stored copy, which is the same set the next call unsubscribes from.
                SetProperty(ref _controls, controlsReadOnly, PropertyNames.Controls);
                foreach (ControlViewModel control in this._controls)
                {
                    control.PropertyChanged += ControlPropertyChanged;
                }
            }
            else
            {
                SetProperty(ref _controls, null, PropertyNames.Controls);
            }

            // State is recomputed on every call; a null list yields Normal.
            State = GetViewState();
        }

        void ControlPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only State changes of a control matter. State is written only when the recomputed
            // value differs from the current one.
            if (e.PropertyName == "State")
            {
                ParameterState newState = GetViewState();
                if (newState != State)
                {
                    State = newState;
                }
            }
        }

        /// <summary>
        /// Walks all controls and keeps the highest ParameterState by enum order, starting from
        /// Normal. Controls that are not ParameterControlViewModel are ignored. Example: one
        /// control in Normal and one in a state with a greater enum value give that greater state;
        /// an empty or null list gives Normal.
        /// </summary>
        private ParameterState GetViewState()
        {
            ParameterState newState = ParameterState.Normal;

            if (this._controls != null)
            {
                foreach (ControlViewModel controlViewModel in this._controls)
                {
                    ParameterControlViewModel pmControl = controlViewModel as ParameterControlViewModel;
                    if (pmControl != null && pmControl.State > newState)
                    {
                        newState = pmControl.State;
                    }
                }
            }

            return newState;
        }

        public static class PropertyNames
        {
            public const string AutoSizeLabels = "AutoSizeLabels";

            public const string Controls = "Controls";
        }
    }
}
