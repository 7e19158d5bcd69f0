/*
 * Keeps process-wide user state in one lazily created UserManager: a user type that starts as
 * "Patient" and two strings that start empty, each read and written through a plain getter and
 * setter pair.
 */
namespace MELLERO.Core
{
    public class UserManager
    {
        private static UserManager _instance;

        private string Connected_Device_Number = "";

        private string User_Can_Sync = "";

        public static UserManager GetInstance()
        {
            if (_instance == null) _instance = new UserManager();
            return _instance;
        }
        private string UserType = "Patient";
        public string GetUserType()
        { return UserType; }
        public void SetUserType (string type)
        { UserType = type; }

        public string GetUserCanSync ()
        { return User_Can_Sync; }
        /// <summary>
        /// Stores the argument as given; GetUserCanSync returns this same value.
        /// </summary>
        public void SetUserCanSync (string deviceNumber)
        { User_Can_Sync = deviceNumber; }
        public string GetConnectedDeviceNumber()
        { return Connected_Device_Number; }
        public void SetConnectedDeviceNumber(string deviceNumber)
        { Connected_Device_Number = deviceNumber; }
    }
}
