/*
 * Base for named configuration items: it holds the name, serialized as the name attribute, and
 * offers a hex formatter to derived types.
 */
using System.Globalization;

namespace Alrotra.PT.Parameter.DataModel
{
    public abstract class ConfigItem
    {
        #region DataMember

        string itemName;

        #endregion

        #region Constructor

        protected ConfigItem(string name)
        {
            this.itemName = name;
        }

        #endregion

        #region Properties

        [System.Xml.Serialization.XmlAttribute("name")]
		public string Name
		{
			get { return this.itemName; }
			set { this.itemName = value; }
		}

		#endregion

        #region Service methods

        protected static string ConvertValueToString(int value)
        {
            // Produces uppercase hex padded to at least four digits: 10 gives "000A" and -1 gives
            // "FFFFFFFF".
            return string.Format(CultureInfo.InvariantCulture, "{0:X04}", value);
        }

        #endregion
    }
}
