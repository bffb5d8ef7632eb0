// Stand-in for SysLicensGeneration (the vendor's licence library, not served by any registry): it always refuses, answering TrialExpired with no days left.
namespace SysLicensGeneration
{
    public enum LicenseStatus
    {
        TrialVersion,
        TrialExpired,
        FullVersion,
        LocationbasedFullVersion,
        CountryVersion,
        IPBlocked,
        NotRegistered,
        AccessDenied,
        DEMO_LICENSED,
        DEMO_LICENSED_NUMBER_OF_DAYS_EXPIRED,
        FULL_LICENSED,
        FULL_LICENSED_NUMBER_OF_DAYS_EXPIRED,
        FULL_LICENSED_PROCESSOR_MISTMATCHED,
        FULL_LICENSED_NUMBER_OF_USERS_EXCEED,
        TEMPERED_LICENSED
    }

    public static class SysLicenseUtil
    {
        /// <summary>No licence is ever valid for this library: the trial has always expired.</summary>
        public static LicenseStatus GetLicenseStatus()
        {
            return LicenseStatus.TrialExpired;
        }

        /// <summary>Days left of the trial: none.</summary>
        public static int GetRemainingDays()
        {
            return 0;
        }
    }
}
