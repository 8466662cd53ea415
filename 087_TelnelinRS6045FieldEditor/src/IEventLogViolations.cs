/*
 * Exposes a settable array of begin, nearby and end violation points.
 */
using Telnelin.Geometric;
using Telnelin.FieldEditor;

namespace Telnelin.RS6045.FieldEditor
{
    public interface IEventLogViolations
    {
        EventLogViolation[] Violations { get;  set; }
    }
} // namespace Telnelin.RS6045.FieldEditor
