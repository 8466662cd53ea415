/*
 * Form that can carry a help-support service, taken from the lookup when one is given; otherwise
 * HelpSupport stays null until it is set.
 */
using Telnelin.Help;
using Telnelin.Services;

namespace Ixmerix.UIControlLibrary
{
    public class ExtendedForm

        : System.Windows.Forms.Form
    {
        public IHelpSupport HelpSupport
        {
            get;
            set;
        }

        public ExtendedForm()
            : base()
        {
        }

        public ExtendedForm(Lookup lookup)
        {
            if(lookup != null)
            {
                HelpSupport = lookup.LookFor<IHelpSupport>();
            }
        }
    }
}
