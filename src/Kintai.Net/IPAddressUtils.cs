/*
 * Checks whether an address string belongs to this machine by resolving the host's own name
 * through DNS and comparing each returned address as text. ExistsIPAddress takes its list from
 * GetLocalIPAddress, so each check runs a new DNS lookup.
 */
using System;
namespace System.Net
{
    /// <summary>
    /// IPAddressに関する操作を提供する。(static)
    /// </summary>
    public static class IPAddressUtils
    {
        /// <summary>
        /// ローカルマシンが指定したIPアドレスを持っているか。
        /// </summary>
        /// <param name="ipAddress">IPアドレス</param>
        /// <returns>持っていれば、trueを返し、それ以外はfalseを返す。</returns>
        public static bool ExistsIPAddress(string ipAddress)
        {
            //ローカルのIPアドレスのループ
            foreach (IPAddress ip in GetLocalIPAddress())
            {
                //指定されたIPアドレスがローカルのIPアドレスと一致していたら、
                //true
                if (ip.ToString().ToLower() == ipAddress?.ToLower())
                {
                    // Both sides are lower-cased so IPv6 hex digits match in either case; a null
                    // argument never matches.
                    return true;
                }
            }

            //一致するIPアドレスが見つからないのでreturn false
            return false;
        }

        /// <summary>
        /// ローカルマシンのIPアドレスを取得する。<br />
        /// (IPv6を含んでいるので、向こう２０年はいじらず使います。)
        /// </summary>
        /// <returns>IPアドレス情報の配列</returns>
        public static IPAddress[] GetLocalIPAddress()
        {
            //ローカルマシンのホスト名を取得
            string hostname = Dns.GetHostName();
            //ホスト名からローカルマシンのIPアドレスを取得
            IPHostEntry ipEntry = Dns.GetHostEntry(hostname);
            //ローカルマシンのIPアドレスを返す
            return ipEntry.AddressList;
        }
    }
}
