/*
 * Checks the IP and MAC helpers against the live machine, so expected values come from the
 * framework's own DNS and network-interface APIs instead of fixed data. Every local address must
 * be found, and every unicast address on each interface must map back to that interface's MAC. An
 * address no interface holds must be rejected.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using Xunit;

namespace Kintai.Net.Tests
{
    /// <summary>
    /// IPAddressUtils、MacUtilsをローカルマシンの実際のアドレスで確かめる。
    /// </summary>
    public class NetUtilsTests
    {
        //どのマシンにも割り当てられない文書用のアドレス
        private const string Absent = "203.0.113.9";

        [Fact]
        public void GetLocalIPAddressResolvesHostName()
        {
            IPAddress[] ips = IPAddressUtils.GetLocalIPAddress();
            Assert.NotEmpty(ips);
            // Assert.Equal on arrays compares element by element, so the result must match
            // host-name resolution in the same order.
            Assert.Equal(Dns.GetHostAddresses(Dns.GetHostName()), ips);
        }

        [Fact]
        public void ExistsIPAddressMatchesLocalAddressesIgnoringCase()
        {
            foreach (IPAddress ip in IPAddressUtils.GetLocalIPAddress())
            {
                Assert.True(IPAddressUtils.ExistsIPAddress(ip.ToString()));
                // Upper-casing changes the hex letters in IPv6 text, so the lookup must ignore
                // case.
                Assert.True(IPAddressUtils.ExistsIPAddress(ip.ToString().ToUpper()));
            }
            Assert.False(IPAddressUtils.ExistsIPAddress(null));
            Assert.False(IPAddressUtils.ExistsIPAddress(Absent));
        }

        [Fact]
        public void GetMacByIPGivesInterfaceAddressInDashForm()
        {
            // Loopback must still yield some non-null string.
            Assert.NotNull(MacUtils.GetMacByIP("127.0.0.1"));
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                // BitConverter.ToString gives upper-case hex pairs joined by dashes, e.g. bytes 00
                // 1A 2B become "00-1A-2B".
                string mac = BitConverter.ToString(nic.GetPhysicalAddress().GetAddressBytes());
                foreach (UnicastIPAddressInformation a in nic.GetIPProperties().UnicastAddresses)
                {
                    Assert.Equal(mac, MacUtils.GetMacByIP(a.Address.ToString()));
                }
            }
            // An address held by no interface gives null rather than an empty string.
            Assert.Null(MacUtils.GetMacByIP(Absent));
        }
    }
}
