/*
 * Looks up the eOemId name for a number. An empty string is returned only when the lookup throws.
 */
using System;

namespace Telnelin.Common.Oem
{
    public class OemId
    {
        public static string GetIdFromNumber(uint number)
        {
            try
            {
                return Enum.GetName(typeof(eOemId), number);
            }
            catch (Exception) { }

            return string.Empty;
        }
    }
}
