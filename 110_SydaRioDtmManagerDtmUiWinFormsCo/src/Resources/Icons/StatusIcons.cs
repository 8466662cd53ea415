using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace SydaRio.DtmManager.DtmUi.Resources.Icons
{
    /// <summary>
    /// The state icons of parameters and navigation elements, read from StatusIcons.resx
    /// (blank placeholders where the art is missing).
    /// </summary>
    internal class StatusIcons
    {
        private static ResourceManager _resourceManager;

        /// <summary>
        /// Gets the resource manager of the icons.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (_resourceManager == null)
                {
                    _resourceManager = new ResourceManager("SydaRio.DtmManager.DtmUi.Resources.Icons.StatusIcons", typeof(StatusIcons).Assembly);
                }

                return _resourceManager;
            }
        }

        /// <summary>
        /// Gets or sets the culture the icons are looked up for.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture { get; set; }

        /// <summary>
        /// Icon of a value that is read from the device periodically.
        /// </summary>
        internal static Bitmap DynamicValue
        {
            get { return (Bitmap)ResourceManager.GetObject("DynamicValue", Culture); }
        }

        /// <summary>
        /// Icon of a value that is not available.
        /// </summary>
        internal static Bitmap InsecureValue
        {
            get { return (Bitmap)ResourceManager.GetObject("InsecureValue", Culture); }
        }

        /// <summary>
        /// Icon of an invalid value.
        /// </summary>
        internal static Bitmap InvalidValue
        {
            get { return (Bitmap)ResourceManager.GetObject("InvalidValue", Culture); }
        }

        /// <summary>
        /// Icon of a value the user changed.
        /// </summary>
        internal static Bitmap ValueIsChangedByUser
        {
            get { return (Bitmap)ResourceManager.GetObject("ValueIsChangedByUser", Culture); }
        }
    }
}
