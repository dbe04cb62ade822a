using System;
using System.Linq;
using System.Net.NetworkInformation;
using syntax;

// NetworkInterfaceType names; none gives the empty list, so the library's default applies.
var types = args.Select(name => Enum.Parse<NetworkInterfaceType>(name)).ToList();
NetFx.GetLocalIPv4Addresses(types).ForEach(Console.WriteLine);
Console.WriteLine("primary: " + NetFx.GetLocalIPv4PrimaryAddress(types));
