/*
 * Parses the gateway's system information reply, an ASCII text of up to seven semicolon-separated
 * fields. The fields become the unit's family, type, OEM id, serial number, MAC address, software
 * version and description. After the base type check, each field is assigned by its position and
 * exposed through a read-only property.
 */
using System;
using System.Text;
 using Telnelin.RS6045.TransactionService;

namespace Alrotra.Telegrams.RS.GW
{
    public class GWTeleSystemInfoRes : GWTeleResponse
    {
        #region Constructor

        public GWTeleSystemInfoRes()
            : base(eEmbGWTeleType.SystemInfoResp)
        {
        }

        #endregion

        #region Properties

        private string m_devFamily;

        /// <summary>
        /// Gets Unit family.
        /// </summary>
        public string DevFamily { get { return m_devFamily; } }
        private string m_devType;

        /// <summary>
        /// Gets Unit type.
        /// </summary>
        public string DevType { get { return m_devType; } }
        private string m_oemId;

        /// <summary>
        /// Gets Unit OEM name.
        /// </summary>
        public string OemId { get { return m_oemId; } }
        private string m_serialNumber;

        /// <summary>
        /// Gets Unit serial number.
        /// </summary>
        public string SerialNumber { get { return m_serialNumber; } }
        private string m_MACAddress;

        /// <summary>
        /// Gets Unit MAC address.
        /// </summary>
        public string MACAddress { get { return m_MACAddress; } }
        private string m_SWersion;

        /// <summary>
        /// Gets Unit SWVersion.
        /// </summary>
        public string SWVersion { get { return m_SWersion; } }
        private string m_devDescription;

        /// <summary>
        /// Gets Unit description.
        /// </summary>
        public string DevDescription { get { return m_devDescription; } }

        #endregion

        #region Override Methods

        /// <summary>
        /// Deserialezes the datail sof the telegram to the members of the response object
        /// </summary>
        public override void Deserialize(byte[] data, eEmbGWTeleType typeReceived)
        {
            base.Deserialize(data, typeReceived);

            // A null payload throws only after the type check has passed.
            if (data == null)
                throw new NullReferenceException();

            // convert byte array to string
            string strData = Encoding.ASCII.GetString(data);

            // An empty payload leaves every field as it was, which is null on a fresh instance.
            if (string.IsNullOrEmpty(strData))
                return;

            // Empty fields between separators come back as empty strings. For example, "F;T;;S"
            // sets DevFamily to "F", DevType to "T", OemId to "" and SerialNumber to "S", and
            // leaves the last three fields untouched.
            string[] splittedParts = strData.Split(';');

            // Parts beyond the seventh are ignored. Fields missing from a short reply keep any
            // value set by an earlier Deserialize call on the same instance.
            for (int index = 0; index < splittedParts.Length; index++)
            {
                var splittedPart = splittedParts[index];

                // The index alone picks the field, so the order of values in the reply must match
                // the order of the cases.
                switch (index)
                {
                    case 0:
                        this.m_devFamily = splittedPart;
                        break;

                    case 1:
                        this.m_devType = splittedPart;
                        break;

                    case 2:
                        this.m_oemId = splittedPart;
                        break;

                    case 3:
                        this.m_serialNumber = splittedPart;
                        break;

                    case 4:
                        this.m_MACAddress = splittedPart;
                        break;

                    case 5:
                        this.m_SWersion = splittedPart;
                        break;

                    case 6:
                        this.m_devDescription = splittedPart;
                        break;
                }

            }
        }

        #endregion
    }
}
