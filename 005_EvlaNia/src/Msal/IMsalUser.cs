namespace EvlaNia.Msal
{
    /// <summary>
    /// Keeps the signed-in users of one Microsoft service (Office 365, SharePoint) for MsalWebViewHelper:
    /// mode 1 is the MsalUser (token) record, mode 2 the MSAL token cache; saving with mode 0 deletes the
    /// user's files. Bytes are empty when nothing is stored.
    /// </summary>
    public interface IMsalUser
    {
        byte[] UserInfo(string userName, int mode);
        void SaveUserInfo(string userName, byte[] bytes, int mode);
    }
}
