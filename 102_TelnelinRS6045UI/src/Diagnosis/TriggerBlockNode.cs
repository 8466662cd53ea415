/*
 * A row node showing only its name in Main; other columns stay unset.
 */
using System;
using Telnelin.RS6045.Telegrams;

namespace Telnelin.RS6045UI.Diagnosis
{
    public class TriggerBlockNode : EventListColumns
    {
        public TriggerBlockNode(String name)
            : base(name)
        {
        }
    }
}
