// Stand-in for the maker's licence store (clientlevel.LicenseStore), which checks and writes
// the product licence. The licence check stays in force: this stand-in holds no key, accepts
// no licence and writes none, so every check is refused.
using System;
using System.Data;

namespace clientlevel
{
    public class LicenseStore
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        public string LicenseFileName { get; set; }

        public void WriteLicense(string p_DataString)
        {
            throw new InvalidOperationException("License not accepted: " + LicenseFileName);
        }

        public string CheckLicense(string p_License, DataTable p_Settings, string p_TodaysDate)
        {
            return "License not valid";
        }
    }
}
