/*
 * Contract for pushing a raw settings array and fetching registers by id.
 */
namespace Alrotra.CR50.Parameter
{
    public interface ISettingsRegisterService
    {
        void UpdateSettings(byte[] settings);
        SettingsRegister GetRegister(int registerId);
    }
}
