using Ixmerix.UIControlLibrary.Utils;
using Telnelin.DriverInterface;

namespace Telnelin.DeviceDiscovery
{
    /// <summary>
    /// An interface entry of the interface combo box: the interface and its display text. Equal to
    /// another entry of the same interface and to the interface value itself, so the combo box
    /// finds the entry by the bare eInterfaceList (Items.IndexOf in DiscoveryOptionsCtrl).
    /// </summary>
    public class CmbInterfaceItem : ComboBoxItem<eInterfaceList>
    {
        public CmbInterfaceItem(eInterfaceList content, string displayMember)
            : base(content, displayMember)
        {
        }

        public override bool Equals(object obj)
        {
            if (obj is eInterfaceList)
            {
                return Content == (eInterfaceList)obj;
            }
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
