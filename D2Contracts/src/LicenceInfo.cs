/*
 * Public-field record for one licence, as returned in lists by ILicenceManager.GetLicencesInfo.
 */
namespace D2Contracts
{
    public class LicenceInfo
    {
        public int Status;
        public string Id;
        public string Str;
        public string Info;
    }
}
