namespace Alrotra.CR50TelegramService
{
    /// <summary>
    /// The commands the terminal's buttons send (TerminalCtrl puts them in the buttons' Tag):
    /// GetVersion and FactoryDefault go out in a 0xBA telegram (the designer's tags "%--%" and
    /// "%++%"), Enable and Disable as the instant command byte (TelegramService.eInstantCmd), the
    /// trigger commands raw as ESC 'A' digit CR (the test panel's tags: 2 single, 1 continuous,
    /// 0 stop), plus and minus as the characters their buttons show.
    /// </summary>
    public static class CR50TerminalCommands
    {
        public static readonly byte[] GetVersion = new byte[] { (byte)'%', (byte)'-', (byte)'-', (byte)'%' };

        public static readonly byte[] FactoryDefault = new byte[] { (byte)'%', (byte)'+', (byte)'+', (byte)'%' };

        public static readonly byte[] Enable = new byte[] { (byte)TelegramService.eInstantCmd.Enable };

        public static readonly byte[] Disable = new byte[] { (byte)TelegramService.eInstantCmd.Disable };

        public static readonly byte[] SingleTrigger = new byte[] { 0x1B, 0x41, 0x32, 0x0D };

        public static readonly byte[] ContinuousTrigger = new byte[] { 0x1B, 0x41, 0x31, 0x0D };

        public static readonly byte[] StopTrigger = new byte[] { 0x1B, 0x41, 0x30, 0x0D };

        public static readonly byte[] PlusCmd = new byte[] { (byte)'+' };

        public static readonly byte[] MinusCmd = new byte[] { (byte)'-' };
    }
}
