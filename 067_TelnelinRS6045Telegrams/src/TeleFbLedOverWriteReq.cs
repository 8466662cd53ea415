/*
 * Request that overwrites LED states for one group, sending four raw bytes after the
 * FbLedOverWriting telegram type.
 */
using Alrotra.Telegrams.RS.Base;

namespace Telnelin.RS6045.Telegrams
{
    public class TeleFbLedOverWriteReq : TeleRequest
    {
        private readonly byte _group;
        private readonly byte _ledGreen;
        private readonly byte _ledRed;
        private readonly byte _ledYellow;

        public TeleFbLedOverWriteReq(byte group, byte ledGreen, byte ledRed, byte ledYellow)
            : base((ushort) TelegramTypes.FbLedOverWriting)
        {
            _group = group;
            _ledGreen = ledGreen;
            _ledRed = ledRed;
            _ledYellow = ledYellow;
        }

        public override byte[] Serialize()
        {
            // The payload is exactly four bytes in fixed order: group, green, red, yellow. The
            // constructor values are passed through unchanged.
            return base.SerializeBytes(new byte[]
                {
                    _group,
                    _ledGreen,
                    _ledRed,
                    _ledYellow
                });
        }
    }
}
