using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace syntax
{
	public static class NetFx
	{
		public static string GetLocalIPv4PrimaryAddress(IList<NetworkInterfaceType> iterfaceTypes)
		{
			var addr = NetFx.GetLocalIPv4Addresses(iterfaceTypes) ?? new List<IPAddress>();
			// The first address found, in adapter enumeration order, is taken as primary; none
			// yields an empty string.
			return addr.Any() ? addr[0].ToString() : String.Empty;
		}
		public static List<IPAddress> GetLocalIPv4Addresses(IList<NetworkInterfaceType> iterfaceTypes)
		{
			List<IPAddress> result = new List<IPAddress>();
			// Any failure ends the scan but keeps the addresses already collected, so the result
			// is partial or empty, never null.
			try
			{
				// A null or empty filter falls back to wired and wireless adapters; the
				// replacement is local, so the caller's list is never changed.
				if (iterfaceTypes == null || !iterfaceTypes.Any())
				{
					iterfaceTypes	=	new List<NetworkInterfaceType>
						{
							NetworkInterfaceType.Ethernet,
							NetworkInterfaceType.Wireless80211
						};
				}
				NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();
				foreach (NetworkInterface ni in nics)
				{
					if (iterfaceTypes.Contains(ni.NetworkInterfaceType) && ni.OperationalStatus == OperationalStatus.Up)
					{
						IPInterfaceProperties props = ni.GetIPProperties();
						// Only adapters with at least one gateway qualify; the gateway value
						// itself is not used.
						GatewayIPAddressInformation gateway = props.GatewayAddresses.FirstOrDefault();
						if (gateway != null)
						{
							foreach (var ip in props.UnicastAddresses)
							{
								// IPv6 addresses are skipped, and an address seen on an earlier
								// adapter is not added twice.
								if (ip.Address.AddressFamily == AddressFamily.InterNetwork && !result.Contains(ip.Address))
								{
									result.Add(ip.Address);
								}
							}
						}
					}
				}
			}
			catch (System.UnauthorizedAccessException)
			{
				// Do nothing, just catch this exception, particularly on Windows a non-privileged user running this method will throw the UnauthorizedAccessException: Access is denied exception
			}
			catch (System.IO.DirectoryNotFoundException)
			{
				// Do nothing, just catch this exception, this will be thrown if we call GetLocalIPv4Addresses in Mono for Android
			}
			catch (System.IO.IOException)
			{
				// Do nothing, just catch this exception, if the wifi has not been turned on and with the interface type Wireless80211 this function will result in the 'WiFi is not enabled' IO exception being thrown
				// we do not want to go through the exception bubbling process just stop and return the addresses found so far instead.
			}
			catch (System.Exception)
			{
				// Do nothing, just catch this exception
			}
			return result;
		}
	}
}
