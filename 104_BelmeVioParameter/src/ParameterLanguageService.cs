/*
 * Looks up parameter text by id in the LanguageResources resource manager, using the language of a
 * CultureSwitcher obtained from the lookup, and returns a marked fallback when no entry is found.
 */
using System;
using System.Resources;
using System.Text;
using Telnelin.I18N;
using Telnelin.Xml.Resources;
using Telnelin.Services;
using BelmeVio.Parameter.Properties;
using System.Text.RegularExpressions;
using System.Globalization;
using System.Threading;

namespace BelmeVio.Parameter
{
    public class ParameterLanguageService : IResourceAccess
    {
        private readonly Lookup lookup;
        private readonly ResourceManager resMan;
        private readonly CultureSwitcher cultureSwitcher;

        [CLSCompliant(false)]
        public ParameterLanguageService(Lookup lookup) {
            this.lookup = lookup;
            // The switcher is fetched once, but its Language is read again on every lookup.
            cultureSwitcher = this.lookup.LookFor<CultureSwitcher>();
            resMan = LanguageResources.ResourceManager;
        }

        public string GetString(string id)
        {
            return GetString(id, Thread.CurrentThread.CurrentUICulture);
        }

        public string GetString(string id, CultureInfo cultureInfo)
        {
            // Dots in the id become triple underscores to form the resource key, so "a.b" becomes
            // "a___b".
            String vs = Regex.Replace(id, "\\.", "___");

            string retVal = null;

            try
            {
                // Any exception here is swallowed and handled like a missing entry.
                retVal = resMan.GetString(vs, cultureSwitcher.Language);
            }
            catch { }

            // A missing key returns "!EN: a___b" instead of null.
            if (retVal == null)
            {                
                retVal = String.Format(CultureInfo.InvariantCulture, "!EN: {0}", vs);
            }

            return retVal;

        }



    }
}
