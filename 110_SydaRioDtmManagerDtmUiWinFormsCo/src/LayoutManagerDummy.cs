using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace SydaRio.DtmManager.DtmUi.WinFormsControls
{
    /// <summary>
    /// Dummy layout manager
    /// </summary>
    internal sealed class LayoutManagerDummy : ILayoutManager
    {

        private Control _applicationView;

        #region ILayoutManager Members


        /// <summary>
        /// Available controls in this layout
        /// </summary>
        public ReadOnlyCollection<ILayoutItem> Controls
        { get; private set; }

        /// <summary>
        /// Clear this layout manager
        /// </summary>
        public void ClearControls()
        {
            // Remove all controls
            foreach (ILayoutItem item in Controls)
            {
                // Requires a prior SetControls; Controls is null before it and after a clear.
                _applicationView.Controls.Remove(item.Control);
            }

            _applicationView = null;
            // After clearing, Controls is null, so a second ClearControls would throw.
            Controls = null;
        }

        /// <summary>
        /// Sets a new set of controls for this layout manager
        /// </summary>
        /// <param name="applicationView">The parent control in which this layout manager is used</param>
        /// <param name="items">The collection of controls to use</param>
        public void SetControls(System.Windows.Forms.Control applicationView, ReadOnlyCollection<ILayoutItem> items)
        {
            _applicationView = applicationView;
            Controls = items;

            List<Control> controls = new List<Control>(items.Count);
            foreach (ILayoutItem item in items)
            {
                // No layout is computed: each item is placed at the position it supplies itself.
                item.Control.Location = item.LayoutLocation;
                controls.Add(item.Control);
            }
            // Added in one AddRange call instead of one Add per item.
            _applicationView.Controls.AddRange(controls.ToArray());
        }

        #endregion
    }
}
