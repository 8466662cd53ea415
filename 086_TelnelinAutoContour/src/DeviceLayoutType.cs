using Telnelin.RS6045.FieldEditor;

namespace Telnelin.AutoContour
{
    /// <summary>
    /// Rs6045 navigation device layout types
    /// </summary>
    /// <remarks>These types are not general, and they strictly refers on a single machine setup.
    /// Change this layout only if device layout on machine had been changed.</remarks>
    public enum DeviceLayoutType
    {
        /// <summary>No layout defined.</summary>
        None = 0,

        /// <summary>RSL200 device layout.</summary>
        RSL200 = 1,

        /// <summary>RSL400 device layout.</summary>
        RSL400 = 2
    }
}
