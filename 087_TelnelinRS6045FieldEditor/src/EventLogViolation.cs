/*
 * Holds one event-log violation as three points: begin, nearby and end. ValueCount equals those
 * three points. All three are freely settable, and the parameterless constructor leaves them
 * unset.
 */
using Telnelin.Common;
using Telnelin.Geometric;
using Telnelin.FieldEditor;

namespace Telnelin.RS6045.FieldEditor
{
    public class EventLogViolation
    {
        public const int ValueCount = 3;

        public PointD Begin
        {
            get;
            set;
        }
        public PointD Nearby
        {
            get;
            set;
        }
        public PointD End
        {
            get;
            set;
        }

        public EventLogViolation()
        {
        }

        public EventLogViolation(PointD begin, PointD nearby, PointD end)
        {
            Begin = begin;
            Nearby = nearby;
            End = end;
        }
    } // class EventLogViolation

} // namespace Telnelin.RS6045.FieldEditor
