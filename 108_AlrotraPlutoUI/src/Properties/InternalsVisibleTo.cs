// RS6045 UI (102) uses this assembly's internal NumEditField dialog (FieldControl) and NumChangeField (base of its NumReduceField).
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Telnelin.RS6045UI")]
