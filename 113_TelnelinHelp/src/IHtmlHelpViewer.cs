using System.Collections.Generic;

namespace Telnelin.Help
{
    /// <summary>A view that shows pages of the help.</summary>
    public interface IHtmlHelpViewer
    {
        /// <summary>The help the pages come from (see <see cref="HelpTool"/>).</summary>
        string HelpNamespace { get; set; }

        /// <summary>True: a link in a page opens in the help window; false: in this view.</summary>
        bool ExternalLinkage { get; set; }

        /// <summary>Text replaced in every page shown (key by value); null for none.</summary>
        Dictionary<string, string> ReplaceDictionary { get; set; }

        /// <summary>Shows the quick-help page; the full page is what the help opens while it is shown.</summary>
        void ShowHelp(string quickHelpId, string helpId);
    }
}
