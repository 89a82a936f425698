/*
 * Checks the NETDNS network helpers against the local machine: resolving a host name and a literal
 * address, reaching a loopback TCP listener before and after it stops, and an internet-connection
 * check compared with the machine's own interface list.
 */
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using FinDataLib;
using Xunit;

namespace FinAdmin.Tests
{
    public class NetworkTests
    {
        [Fact]
        public void GetResolvedConnecionIPAddress_NamesAddressesAndUnknownNames()
        {
            Assert.True(NETDNS.GetResolvedConnecionIPAddress("localhost", out IPAddress ip));
            Assert.True(IPAddress.IsLoopback(ip));

            Assert.True(NETDNS.GetResolvedConnecionIPAddress("10.1.2.3", out ip));
            Assert.Equal(IPAddress.Parse("10.1.2.3"), ip);

            Assert.False(NETDNS.GetResolvedConnecionIPAddress("no-such-host.invalid", out ip));
            Assert.Null(ip);
        }

        [Fact]
        public void IsServerOpenAndPingHost_OpenAndClosedPorts()
        {
            // Port 0 lets the operating system pick a free port, read back from LocalEndpoint, so
            // the test clashes with nothing already listening.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int open = ((IPEndPoint)listener.LocalEndpoint).Port;
            Assert.True(NETDNS.IsServerOpen("127.0.0.1", open));
            Assert.True(NETDNS.PingHost("127.0.0.1", open));
            listener.Stop();

            // After Stop nothing listens on that port, so both checks are expected to report
            // false.
            Assert.False(NETDNS.IsServerOpen("127.0.0.1", open));
            Assert.False(NETDNS.PingHost("127.0.0.1", open));
        }

        [Fact]
        public void CheckInternetConnection_AnswersFromTheNetworkInterfaces()
        {
            bool up = NetworkInterface.GetAllNetworkInterfaces().Any(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback);
            Assert.Equal(up, NETDNS.CheckInternetConnection());
        }
    }
}
