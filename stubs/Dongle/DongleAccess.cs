// Stand-in for the copy-protection dongle's access library (namespace copyLock). The dongle is a
// USB device that can't be had here, so every login answers that no dongle is present; it never
// answers "1 (Success)", and what the program keeps behind that check stays closed.
namespace copyLock
{
    public class DongleAccess
    {
        /// <summary>Looks for the dongle with the given key; there is none on this machine.</summary>
        public string LogIn(string key)
        {
            return "0 (No dongle found)";
        }
    }
}
