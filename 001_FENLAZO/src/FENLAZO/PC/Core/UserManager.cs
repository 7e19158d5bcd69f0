/*
 * Keeps per-session values in one shared instance reached through GetInstance: the user's type,
 * the connected device number and a User_Can_Sync string. The setters store whatever they are
 * given without checks. Before any set, UserType reads "Patient" and the other two read as empty
 * strings.
 */
namespace FENLAZO.PC.Core
{
    public class UserManager
    {
        private string Connected_Device_Number = "";
        private string User_Can_Sync = "";
        private string UserType = "Patient";
        private static UserManager _instance;

        public static UserManager GetInstance()
        {
            if (_instance == null)
            {
                _instance = new UserManager();
            }
            return _instance;
        }

        public string GetUserType()
        {
            return UserType;
        }

        public void SetUserType(string type)
        {
            UserType = type;
        }

        public string GetUserCanSync()
        {
            return User_Can_Sync;
        }

        /// <summary>
        /// Stores the given string in User_Can_Sync, which GetUserCanSync then returns unchanged.
        /// </summary>
        public void SetUserCanSync(string deviceNumber)
        {
            User_Can_Sync = deviceNumber;
        }

        public string GetConnectedDeviceNumber()
        {
            return Connected_Device_Number;
        }

        public void SetConnectedDeviceNumber(string deviceNumber)
        {
            Connected_Device_Number = deviceNumber;
        }
    }
}
