/*
 * Looks up translated text for dotted parameter keys in a ResourceManager, using the language of a
 * CultureSwitcher that is found through the Lookup at construction.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Resources;
using System.Globalization;
using System.Threading;
using Telnelin.Xml.Resources;
using Telnelin.Services;
using Telnelin.I18N;

namespace Alrotra.PT.Parameter
{
    public class ParameterLanguageService : IResourceAccess
    {
        private Lookup lookup;

        private ResourceManager resMan;

        private CultureSwitcher cultureSwitcher;

        [System.CLSCompliant(false)]
        public ParameterLanguageService(Telnelin.Services.Lookup lookup, ResourceManager languageResourceManager)
        {
            this.lookup = lookup;
            this.cultureSwitcher = this.lookup.LookFor<CultureSwitcher>();
            this.resMan = languageResourceManager;
        }

        public ResourceManager LanguageResourceManager
        {
            get { return this.resMan; }
            set { this.resMan = value; }
        }

        public string GetString(string id)
        {
            return GetString(id, Thread.CurrentThread.CurrentUICulture);
        }

        public string GetString(string id, CultureInfo cultureInfo)
        {
            // Dots become "___" to form resource names, so "Root.Speed" is looked up as
            // "Root___Speed".
            string nid = System.Text.RegularExpressions.Regex.Replace(id, "\\.", "___");
            string resString = null;
            try
            {
                // The language comes from the CultureSwitcher, and any exception from the lookup
                // is treated as a missing entry.
                resString = this.resMan.GetString(nid, cultureSwitcher.Language);
            }
            catch
            {
                resString = null;
            }

            if (resString == null)
            {
                // A missing entry yields the marked resource name, such as "!EN: Root___Speed", so
                // the caller always gets a string.
                resString = string.Format(CultureInfo.InvariantCulture, "!EN: {0}", nid);
            }

            return resString;
        }

    }
}
