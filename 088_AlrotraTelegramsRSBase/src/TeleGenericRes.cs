using System;


namespace Alrotra.Telegrams.RS.Base
{
    public class TeleGenericRes : TeleResponse
    {
        public byte[] Data { get; private set; }
        
        public TeleGenericRes(ushort cmd)
            : base(cmd)
        {
        }

        public override void Deserialize(byte[] data)
        {
            base.Deserialize(data);
            
            //decode data
            Int32 index = TeleBase.CmdSize + TeleResponse.StatusSize;
            this.Data = new byte[data.Length - index];
            Buffer.BlockCopy(data, index, this.Data, 0, this.Data.Length);
        }
    }
}
