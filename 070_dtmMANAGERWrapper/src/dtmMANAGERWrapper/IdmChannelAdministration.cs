/*
 * Channel management implemented by CdmDTMBase: channels are added under an id or created from a
 * mode plus owner, handler, callback and attachment, and kept in one collection.
 */
namespace dtmMANAGERWrapper
{
using System;
using System.Runtime.CompilerServices;
using Jigfdt.Fdt100;


public interface IdmChannelAdministration
{
  void AddChannel(String oChannelId, IFdtChannel oPtrChannel);
  IFdtChannel CreateChannel(dmLibConst.ChannelMode nChannelMode, CdmDTMBase poDTMBase, IdmJobHandlerBase poJobHandler, 
	                        IdmChannelCallbackBase poChannelCallback, Object poChannelAttachment);
  IFdtChannelCollection GetChannelCollection();
  void ClearChannelCollection();
   }


} // namespace dtmMANAGERWrapper
