namespace Telnelin.RS6045.Telegrams
{
    public class TeleResetDeviceReq : TeleRequest
    {

        public TeleResetDeviceReq()
            : base(eTeleCmd.ResetDeviceReq)
        {
        }
    }

    public class TeleResetDeviceRes : TeleResponse
    {
        public TeleResetDeviceRes()
            : base(eTeleCmd.ResetDeviceRes)
        { }
    }
}
