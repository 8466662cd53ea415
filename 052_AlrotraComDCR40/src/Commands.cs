/*
 * Groups device command strings as constants by area: protocol mode, image request, reader info,
 * reboot, factory default, reading start and stop, continuous reading, targeting and image upload.
 * Paired enable and disable entries differ only in their trailing parameter, so a new setting can
 * follow the same pattern.
 */
namespace Alrotra.Com.DCR40
{
    public static class Commands
    {
        public const string GetCommunicationProtocol = "CMCPGPM";
        public const string SetCommunicationProtocolRawMode = "CMCPPPM0";
        public const string SetCommunicationProtocolPacketMode = "CMCPPPM1";
        public const string ResetCommunicationProtocol = "CMCPRPM";

        public const string RequestImage = "CDTPXEV1";
        public const string ReaderInfoRequest = "RDFWG";
        public const string RebootRequest = "RDCMXEV3";
        public const string FactoryDefaultRequest = "CFR";

        public const string StartReadingRequest = "RDCMXEV1,P11,P20";
        public const string StopReadingRequest = "RDCMXEV1,P10";

        public const string EnableContinuousReading = "CDOPSMD2";
        public const string DisableContinuousReading = "CDOPSMD0";

        public const string DisableTargeting = "RDCMXEV2,P10";
        public const string EnableTargeting = "RDCMXEV2,P11";

        public const string EnableImageUpload = "CDOPPDI1";
        public const string DisableImageUpload = "CDOPPDI0";
    }
}
