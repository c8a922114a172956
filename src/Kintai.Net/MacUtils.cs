/*
 * Finds the network interface whose unicast addresses include the given address, compared as exact
 * text, and returns its physical address as upper-case hex. A 12-digit result is split into dashed
 * pairs.
 */
using System;
using System.Linq;
using System.Net.NetworkInformation;
namespace System.Net
{
    /// <summary>
    /// MacAddressに関する操作をす。(static)
    /// </summary>
    public static class MacUtils
    {
        /// <summary>
        /// ローカルマシンのIPアドレスからMACアドレスを割り出す。
        /// </summary>
        /// <param name="ipaddress">IPアドレス</param>
        /// <returns>ローカルIPに対するMAC情報</returns>
        public static string GetMacByIP(string ipaddress)
        {
            // ローカルマシンのすべてのネットワークインターフェースを取得
            NetworkInterface networkInterface = NetworkInterface.GetAllNetworkInterfaces()
                                                    // 指定されたIPアドレスを持つインターフェースを検索
                                                    .FirstOrDefault(i => i.GetIPProperties().UnicastAddresses.Any(a => a.Address.ToString() == ipaddress));

            //検索して条件に合致するネットワークインターフェースが発見できたら・・・
            string ret = networkInterface?.GetPhysicalAddress().ToString().ToUpper();
            // Only 12-digit (six-byte) addresses get dashes; other lengths come back as they are.
            if (ret != null && ret.Length == 12)
            {
                //こんな風にして00-00-00-00-00-00形式に成形していく。
                ret = ret.ToUpper().Insert(10, "-");
                // Dashes go in from the right, so earlier positions stay valid: "AABBCCDDEEFF"
                // becomes "AABBCCDDEE-FF", then "AABBCCDD-EE-FF", ending as "AA-BB-CC-DD-EE-FF".
                ret = ret.ToUpper().Insert(8, "-");
                ret = ret.ToUpper().Insert(6, "-");
                ret = ret.ToUpper().Insert(4, "-");
                ret = ret.ToUpper().Insert(2, "-");
            }
            // Null when no interface holds the address.
            return ret;
        }
    }
}
