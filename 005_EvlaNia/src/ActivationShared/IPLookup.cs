namespace ActivationShared
{
    /// <summary>
    /// Location lookup of a public IP address. The lookup service is outside this product; here
    /// nothing is known about an address, so the location fields stay empty.
    /// </summary>
    public static class IPLookup
    {
        public static ActivationRecord GetInfo(string ip, int proxyType, string proxyHost, int proxyPort,
            string proxyUserName, string proxyPassword)
        {
            return new ActivationRecord { LicenseCodes = new LicenseCodes { act_ip = ip } };
        }
    }
}
