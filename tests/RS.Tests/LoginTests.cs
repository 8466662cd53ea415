/*
 * Runs the authentication service's challenge-response log-in against an in-process gateway. The
 * service sends a UserLevelChange telegram carrying the level, the Gateway answers with a fixed
 * challenge, the service sends a hash, and the Gateway answers UserLevelChanged or
 * UserLevelNotChanged. Reply wraps each answer as a transaction command whose DataLookup carries
 * the telegram type. The Gateway calls back before TransactionRequest returns, which lets LogIn
 * read the result and the level right after the request.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Telnelin.AuthenticationService;
using Telnelin.RS6045.AuthenticationService;
using Telnelin.RS6045.TransactionService;
using Telnelin.Services;
using Telnelin.TransactionService;
using Xunit;

namespace RS.Tests
{
    public class LoginTests
    {
        /// <summary>
        /// The gateway side of the log-in: answers the level request with a challenge and accepts
        /// the response only if it is MD5(MD5(level LE + password UTF-16LE) + challenge).
        /// </summary>
        private class Gateway : IRS6045TransactionService
        {
            private readonly string m_password;
            /// <summary>
            /// A fixed challenge makes the expected response reproducible; these 8 bytes are
            /// appended before the second hash.
            /// </summary>
            private readonly byte[] m_challenge = { 0x11, 0x22, 0x33, 0x44, 0x55, 0x66, 0x77, 0x88 };
            /// <summary>
            /// Stored from the level request and used when checking the response; a response
            /// arriving before any level request is hashed with level 0.
            /// </summary>
            private uint m_level;

            public Gateway(string password) { m_password = password; }

            /// <summary>
            /// Only this overload is served; all the others throw NotSupportedException, so the
            /// log-in must use the form with type and address.
            /// </summary>
            public void TransactionRequest(string invokeId, byte[] sendData, Lookup cbLookup, TransactionCB onTransactionCB, eEmbGWTeleType type, eEmbGWAddress remoteAddr)
            {
                eEmbGWTeleType reply;
                byte[] data;
                if (type == eEmbGWTeleType.UserLevelChange)
                {
                    // The first four bytes of the request are read as the level in BitConverter's
                    // machine byte order.
                    m_level = BitConverter.ToUInt32(sendData, 0);
                    reply = eEmbGWTeleType.Challenge;
                    data = m_challenge;
                }
                else
                {
                    using (var md5 = MD5.Create())
                    {
                        // The level's four bytes come first, then the password as UTF-16LE, so
                        // "ab" adds 61 00 62 00. That hash is hashed again with the challenge
                        // appended.
                        byte[] pwdHash = md5.ComputeHash(BitConverter.GetBytes(m_level).Concat(Encoding.Unicode.GetBytes(m_password)).ToArray());
                        byte[] expected = md5.ComputeHash(pwdHash.Concat(m_challenge).ToArray());
                        // Every telegram type other than UserLevelChange is taken as the response.
                        // A length mismatch or a single differing byte makes SequenceEqual false.
                        reply = expected.SequenceEqual(sendData) ? eEmbGWTeleType.UserLevelChanged : eEmbGWTeleType.UserLevelNotChanged;
                    }
                    // Neither answer carries data.
                    data = new byte[0];
                }
                onTransactionCB(new Reply(invokeId, data, reply));
            }

            /// <summary>
            /// The connection members return fixed values: a connected LAN link and no serializer.
            /// </summary>
            public bool Connected { get { return true; } }
            public eConnectionState ConnectionState { get { return default(eConnectionState); } }
            public event ConnectionStateChanged ConnectionStateChanged { add { } remove { } }
            public EmbGW2ProtSerializer EmbGWProtSerializer { get { return null; } }
            public eConnectedInterface ConnectedInterface { get { return eConnectedInterface.LAN; } }
            public void TransactionRequest(string invokeId, byte[] sendData, Lookup cbLookup, TransactionCB onTransactionCB) { throw new NotSupportedException(); }
            public void TransactionRequest(string invokeId, byte[] sendData, Lookup cbLookup, TransactionCB onTransactionCB, uint timeout, bool keepAlive) { throw new NotSupportedException(); }
            public void TransactionRequest(string invokeId, byte[] sendData, Lookup cbLookup, TransactionCB onTransactionCB, eEmbGWTeleType type, eEmbGWAddress remoteAddr, uint timeout) { throw new NotSupportedException(); }
            public void TransactionRequest(string invokeId, byte[] sendData, Lookup cbLookup, TransactionCB onTransactionCB, eEmbGWTeleType type, eEmbGWAddress remoteAddr, uint timeout, bool keepAlive) { throw new NotSupportedException(); }
            public void TransactionRequest(string invokeId, byte[] sendData, Lookup cbLookup, TransactionCB onTransactionCB, eEmbGWTeleType type, eEmbGWAddress remoteAddr, eSpecialBehavior specialBehavior) { throw new NotSupportedException(); }
            public void TransactionRequest(string invokeId, byte[] sendData, Lookup cbLookup, TransactionCB onTransactionCB, eEmbGWTeleType type, eEmbGWAddress remoteAddr, uint timeout, bool keepAlive, eSpecialBehavior specialBehavior) { throw new NotSupportedException(); }
            public void DisconnectRequest(DisconnectCB onDisconnectCB) { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Minimal reply: the type travels in DataLookup as an EmbGWData, and RecvTele returns the
        /// same bytes as RecvData.
        /// </summary>
        private class Reply : ITransactionCommand
        {
            public Reply(string invokeId, byte[] data, eEmbGWTeleType type)
            {
                InvokeId = invokeId;
                RecvData = data;
                DataLookup = Lookups.Singleton(new EmbGWData { GWType = type });
            }
            public Lookup CBLookup { get { return null; } }
            public TransactionCB OnTransactionCB { get { return null; } }
            public Lookup DataLookup { get; set; }
            public string InvokeId { get; private set; }
            public bool FollowFlag { get { return false; } }
            public byte[] RecvTele { get { return RecvData; } }
            public byte[] RecvData { get; set; }
            public Exception Exception { get { return null; } }
            public eSpecialBehavior SpecialBehavior { get { return default(eSpecialBehavior); } }
        }

        /// <summary>
        /// A fresh service per call keeps a granted level from carrying over. The result starts as
        /// GeneralFailure, so a callback that never arrives shows as that value.
        /// </summary>
        private static eULChangeResult LogIn(string devicePassword, string typedPassword, out eUserLevel level)
        {
            var service = new RS6045AuthenticationService(".", Lookups.Singleton(new Gateway(devicePassword)));
            eULChangeResult result = eULChangeResult.GeneralFailure;
            service.UserLevelChangeRequest(eUserLevel.Maintenance, typedPassword, r => result = r);
            level = service.UserLevel;
            return result;
        }

        [Fact]
        public void ChallengeResponseAcceptsTheRightPasswordAndRefusesAWrongOne()
        {
            eUserLevel level;

            Assert.Equal(eULChangeResult.AuthUpdateRequired, LogIn("safe-1", "safe-1", out level)); // accepted; Maintenance asks for the authorization update
            Assert.Equal(eUserLevel.Maintenance, level);

            Assert.Equal(eULChangeResult.WrongPassword, LogIn("safe-1", "safe-2", out level));
            // After a refused password the service reports Client.
            Assert.Equal(eUserLevel.Client, level);
        }
    }
}
