/*
 * Contract that maps a licence key to an int and lists LicenceInfo records.
 */
using System.Collections.Generic;

namespace D2Contracts
{
    public interface ILicenceManager
    {
        int GetLicence(string key);
        List<LicenceInfo> GetLicencesInfo();
    }
}
