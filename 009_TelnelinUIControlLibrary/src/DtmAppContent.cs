using Ixmerix.UIControlLibrary;
using Telnelin.Services;

namespace Telnelin.UIControlLibrary
{
    /// <summary>
    /// Application content class based on DtmAppContentBase
    /// </summary>
    public class DtmAppContent : DtmAppContentBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DtmAppContent()
        {
        }

        /// <summary>
        /// Parameterized constructor
        /// </summary>
        /// <param name="lookup"></param>
        public DtmAppContent(Lookup lookup)
            : base(lookup)
        {
        }
    }
}
