/*
 * Checks IpTable's service lookup against a multicast DNS responder running in the same process.
 * The responder answers the service's PTR question with a PTR naming one instance, plus a TXT
 * record and an A record pointing to loopback. After the table queries the service, looking up
 * that instance's first label must give loopback, and an unknown label must give IPAddress.None.
 */
using System;
using System.Linq;
using System.Net;
using Alrotra.LANDiscovery;
using Makaretu.Dns;
using Xunit;

namespace UiSupport.Tests
{
    public class LanDiscoveryTests
    {
        [Fact]
        public void QueryFindsTheDeviceThatAnswersOnLoopback()
        {
            // A device that answers the PTR query with its TXT and A records, as the LAN devices do.
            using (var device = new MulticastService(null))
            {
                device.QueryReceived += (s, e) =>
                {
                    // Only a PTR question for exactly this service name is answered; every other
                    // query is ignored.
                    var q = e.Message.Questions.FirstOrDefault(x => x.Type == DnsType.PTR && x.Name == "_le_std_prot._tcp.local");
                    if (q == null)
                        return;
                    var answer = new Message();
                    // The first label of this instance name is the key passed to GetIp below.
                    answer.Answers.Add(new PTRRecord { Name = q.Name, Class = Class.IN, TTL = TimeSpan.FromSeconds(120), DomainName = "00a0b1c2._le_std_prot._tcp.local" });
                    answer.AdditionalRecords.Add(new TXTRecord { Name = "00a0b1c2._le_std_prot._tcp.local", Class = Class.IN, TTL = TimeSpan.FromSeconds(120), Strings = { "type=CR50" } });
                    answer.AdditionalRecords.Add(new ARecord { Name = "dev.local", Class = Class.IN, TTL = TimeSpan.FromSeconds(120), Address = IPAddress.Loopback });
                    ((MulticastService)s).SendAnswer(answer);
                };
                device.Start();

                var table = new IpTable(null);
                table.QueryService("_le_std_prot", 1);

                Assert.Equal(IPAddress.Loopback, table.GetIp("00a0b1c2"));
                // An unknown label gives IPAddress.None rather than null.
                Assert.Equal(IPAddress.None, table.GetIp("ffffffff"));
            }
        }
    }
}
