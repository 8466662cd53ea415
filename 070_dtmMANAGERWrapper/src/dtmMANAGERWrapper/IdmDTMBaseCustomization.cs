/*
 * Hook through which a DTM supplies its own channel collection.
 */
namespace dtmMANAGERWrapper
{
using System.Runtime.CompilerServices;
using Jigfdt.Fdt100;


public interface IdmDTMBaseCustomization
{
  #region Loadable Channels  - DTM
    IFdtChannelCollection OnCreateChannelCollection();
	#endregion
}


} // namespace dtmMANAGERWrapper
