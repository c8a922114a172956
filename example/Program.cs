/*
 * Prints the local IP addresses, then each argument with whether it is local and its MAC address.
 */
using System;
using System.Net;

//ローカルマシンのIPアドレスを表示
foreach (IPAddress ip in IPAddressUtils.GetLocalIPAddress())
{
    Console.WriteLine(ip);
}

//引数のIPアドレスを持っているか、そのMACアドレスを表示
foreach (string arg in args)
{
    Console.WriteLine($"{arg} {IPAddressUtils.ExistsIPAddress(arg)} {MacUtils.GetMacByIP(arg)}");
}
