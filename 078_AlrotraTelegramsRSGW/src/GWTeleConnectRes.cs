/*
 * Parses the gateway's reply to a connect request. After the base type check, a
 * gw2prot_res__connect_required reply carries nothing to read; any other reply must be UTF-8 XML
 * of a GWTeleConnectData.
 */
using System;
using System.Text;
using Telnelin.RS6045.TransactionService;
using Telnelin.Xml;

namespace Alrotra.Telegrams.RS.GW
{
    public class GWTeleConnectRes : GWTeleResponse
    {
        #region Constructor

        public GWTeleConnectRes()
            : base(eEmbGWTeleType.ConRes, eEmbGWTeleType.ErrorRes)
        {
        }

        #endregion

        #region Properties
        public GWTeleConnectData ConnectData { get; private set; }

        #endregion

        #region Deserialize

        public override void Deserialize(byte[] data, eEmbGWTeleType typeReceived)
        {
            base.Deserialize(data, typeReceived);

            // In this case ConnectData stays null.
            if (TypeReceived == eEmbGWTeleType.gw2prot_res__connect_required)
                return;

            if (data == null)
                throw new ArgumentNullException("data");

            if (data.Length == 0)
                throw new ArgumentOutOfRangeException("data");

            try
            {
                ConnectData = XmlSerialization.DeserializeFromString<GWTeleConnectData>(Encoding.UTF8.GetString(data));
            }
            catch (Exception e)
            {
                // A parse failure is rethrown with the raw payload text as its message and the
                // original error as its inner exception, so the offending XML is visible.
                throw new Exception(Encoding.UTF8.GetString(data), e);
            }
        }

        #endregion
    }
}
