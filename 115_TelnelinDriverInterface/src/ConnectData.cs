namespace Telnelin.DriverInterface
{
    /// <summary>
    /// Base of the settings a transport needs to connect (port, address, ...).
    /// </summary>
    public abstract class ConnectData
    {
    }
}
