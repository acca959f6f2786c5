/*
 * Checks sign-in and password change for the admin account the tests expect to exist; the assembly
 * attribute below turns off parallel runs for every test class, since all share one database and a
 * changed password would break sign-ins running alongside.
 */
using PridaRia.Repository;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PridaRia.Tests
{
    public class UserRepositoryTests
    {
        [Fact]
        public void AuthenticateUser_RightPasswordGivesTheUser_WrongGivesNull()
        {
            var user = UserRepository.AuthenticateUser("admin", "admin");
            Assert.Equal(new[] { "Site", "Admin", "admin@localhost", "admin" }, new[] { user.FirstName, user.LastName, user.Email, user.Password });
            Assert.True(user.UserID > 0);
            Assert.Null(UserRepository.AuthenticateUser("admin", "wrong"));
        }

        [Fact]
        public void UpdateAdminPassword_OnlyTheNewPasswordSignsIn()
        {
            int userID = UserRepository.AuthenticateUser("admin", "admin").UserID;
            try
            {
                Assert.Equal(1, UserRepository.UpdateAdminPassword(userID, "changed"));
                // A 51-character password gives -1 and, as the next two checks show, leaves the
                // stored password as it was.
                Assert.Equal(-1, UserRepository.UpdateAdminPassword(userID, new string('x', 51)));
                Assert.Null(UserRepository.AuthenticateUser("admin", "admin"));
                Assert.Equal(userID, UserRepository.AuthenticateUser("admin", "changed").UserID);
            }
            finally
            {
                // Restores the password even when a check fails, so other tests can still sign in.
                UserRepository.UpdateAdminPassword(userID, "admin");
            }
        }
    }
}
