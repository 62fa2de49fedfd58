namespace EU
{
    public class C
    {
        /// <summary>
        /// The licence states saved in the local licence data (LicenseData.USER_* hold the same
        /// numbers). Unregistered is the trial.
        /// </summary>
        public enum UserStates
        {
            Unregistered = 0,
            Activated = 1,
            TrialExpired = 2,
            Expired = 3,
            Unknown = 4
        }
    }
}
