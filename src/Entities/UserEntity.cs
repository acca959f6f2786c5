/*
 * Carries an admin user's identity and credentials as plain properties with no validation.
 */
namespace PridaRia.Entities
{
    /// <summary>
    /// This class represent a entity for USER
    /// </summary>
    public class UserEntity
    {
        #region

        /// <summary>
        /// Reads as -1 when the returned UserID is null or unreadable, and stays 0 on a new
        /// instance.
        /// </summary>
        private int _userID;
        public int UserID
        {
            get { return _userID; }
            set { _userID = value; }
        }

        private string _firstName;
        public string FirstName
        {
            get { return _firstName; }
            set { _firstName = value; }
        }

        private string _lastName;
        public string LastName
        {
            get { return _lastName; }
            set { _lastName = value; }
        }

        private string _userName;
        public string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }

        /// <summary>
        /// AuthenticateUser fills this from the Password column returned by the authentication
        /// procedure, along with UserID, the names and Email; UserName is not set there.
        /// </summary>
        private string _password;
        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }

        private string _newPassword;
        public string NewPassword
        {
            get { return _newPassword; }
            set { _newPassword = value; }
        }

        private string _email;
        public string Email
        {
            get { return _email; }
            set { _email = value; }
        }

        #endregion
    }
}
