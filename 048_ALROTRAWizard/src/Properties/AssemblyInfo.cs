using System.Runtime.CompilerServices;

// examples/AdeWizardHost does the frame's part: it fills the pages and reads their choice through
// the internal page methods, as the Ade frame does.
[assembly: InternalsVisibleTo("AdeWizardHost")]
