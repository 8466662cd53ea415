/*
 * Holds the identity values shown for one device: an online flag, the ident parameter block and
 * five display strings. The constructor starts in the offline state with a new parameter block and
 * "-" in every display string, so a reader sees placeholders until values are filled in.
 */
using Telnelin.RS6045.Telegrams;

namespace Telnelin.RS6045.DeviceIdentityServiceImpl
{
    /// <summary>
    /// This class is responsible for data management of Parameter->Safety->DeviceIdentity component
    /// </summary>
    public class DeviceIdentityData : Telnelin.RS6045.DeviceIdentityService.IDeviceIdentityData
    {
        public DeviceIdentityData()
        {
            IsOnline = false;
            IdentParams = new CIdentParams();
            Designation = "-";
            FunctionPackage = "-";
            Range = "-";
            FieldPairs = "-";
            InputOutputSpec = "-";
        }

        public bool IsOnline { get; set; }
        public CIdentParams IdentParams { get; set; }
        public string Designation { get; set; }
        public string FunctionPackage { get; set; }
        public string Range { get; set; }
        public string FieldPairs { get; set; }
        public string InputOutputSpec { get; set; }
    }
}
