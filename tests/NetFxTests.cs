/*
 * Checks NetFx's IPv4 lookup on a fixed interface setup: null or empty type filters give one
 * three-address list, and a type with no matching interface gives an empty list and an empty
 * primary string.
 */
using System.Net.NetworkInformation;
using Xunit;

namespace syntax
{
	// Runs in the namespace that test.sh lays out.
	public class NetFxTests
	{
		static readonly NetworkInterfaceType[] Wireless = { NetworkInterfaceType.Wireless80211 };

		[Fact]
		public void Addresses()
		{
			var found = NetFx.GetLocalIPv4Addresses(null);
			Assert.Equal("192.0.2.10 198.51.100.10 203.0.113.20", string.Join(" ", found));
			Assert.Equal(found, NetFx.GetLocalIPv4Addresses(new NetworkInterfaceType[0]));
			Assert.Empty(NetFx.GetLocalIPv4Addresses(Wireless));
		}

		[Fact]
		public void PrimaryAddress()
		{
			// Ethernet's primary address equals the first entry of the unfiltered list.
			Assert.Equal("192.0.2.10", NetFx.GetLocalIPv4PrimaryAddress(new[] { NetworkInterfaceType.Ethernet }));
			Assert.Equal("", NetFx.GetLocalIPv4PrimaryAddress(Wireless));
		}
	}
}
