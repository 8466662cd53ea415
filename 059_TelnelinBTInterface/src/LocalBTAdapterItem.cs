/*
 * Describes one local Bluetooth radio for adapter selection, keeping the library radio object that
 * discovery runs on.
 */
using System;
using wcl;
using Telnelin.DriverInterface;

namespace Telnelin.BTInterface
{
    public class LocalBTAdapterItem : LocalAdapterItem
    {
        public wclBluetoothRadio BtRadio { get; private set; }
        private string m_address = string.Empty;
        public string Address
        {
            get { return m_address; }
        }

        private string m_description = string.Empty;
        public string Description
        {
            get { return m_description; }
        }

        /// <summary>
        /// Address and name are read once here and are not refreshed afterwards; ToString joins
        /// them as name followed by address.
        /// </summary>
        public LocalBTAdapterItem(wclBluetoothRadio btRadio)
        {
            this.BtRadio = btRadio;
            BtRadio.GetAddress(ref m_address);
            
            BtRadio.GetName(ref m_description);
        }

        public override string ToString()
        {
            return String.Format("{0} {1}", m_description, m_address);
        }


    }
}
