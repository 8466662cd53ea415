/*
 * Event data naming which standard action button was activated; Id is fixed at construction.
 */
using System;

namespace SydaRio.DtmManager.DtmUi.ViewModel
{
    public class StandardButtonActivatedEventArgs : EventArgs
    {
        public StandardButtonActivatedEventArgs(StandardActionButtonId id)
        {
            Id = id;
        }

        public StandardActionButtonId Id { get; private set; }
    }
}
