using System;
using System.Data;
using PridaRia.Common;
using PridaRia.Entities;

namespace PridaRia.Repository
{
    //This class is used for tblUser table related database operation
    public static class UserRepository
    {
        #region AuthenticateUser
        /// <summary>
        /// This function is used to Authenticate User
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public static UserEntity AuthenticateUser(string userName, string password)
        {
            try
            {
                //Create Instance of a database
                Microsoft.Practices.EnterpriseLibrary.Data.Database db = DB.Create();
                UserEntity user = null;
                // User name and password are passed to the authentication procedure as given; a
                // match is any returned row.
                DataTable dt = db.ExecuteDataSet(DBProcedure.USER_AUTHENTICATION, userName, password).Tables[0];
                if (dt.Rows.Count > 0)
                {
                    // With more than one row, the last row wins.
                    foreach (DataRow dr in dt.Rows)
                    {
                        user = new UserEntity();
                        user.UserID = DBUtils.GetInteger(dr, "UserID");
                        user.FirstName = DBUtils.GetString(dr, "FirstName");
                        user.LastName = DBUtils.GetString(dr, "LastName");
                        user.Email = DBUtils.GetString(dr, "Email");
                        // The stored password is copied into the returned entity, so it stays in
                        // memory along with the user.
                        user.Password = DBUtils.GetString(dr, "Password");
                    }
                    return user;
                }
                else
                    return null;
            }
            catch (Exception)
            {
                // A database failure also returns null, which callers cannot tell apart from a
                // wrong user name or password.
                return null;
            }
        }
        #endregion
        #region UpdateAdminPassword
        /// <summary>
        /// Returns 1 when the password is saved, or -1 on any failure.
        /// </summary>
        public static int UpdateAdminPassword(int userID, string password)
        {
            try
            {
                //Create Instance of a database
                Microsoft.Practices.EnterpriseLibrary.Data.Database db = DB.Create();
                db.ExecuteNonQuery(DBProcedure.UPDATE_ADMINPASSWORD, userID, password);
                return 1;
            }
            catch (Exception)
            {
                return -1;
            }
        }
        #endregion
    }
}
