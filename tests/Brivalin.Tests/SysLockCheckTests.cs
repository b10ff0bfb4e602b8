/*
 * Exercises the static SysLockCheck lock screen end to end through its real form. Counters are
 * subscribed to the static Locked, UnLocked and SysetmExit events, the login credentials are set,
 * and the SysLockForm is then driven by typing into its only TextBox and clicking its buttons.
 * Because all of this state is static, the finally block stops the lock and detaches the handlers
 * so that later tests start clean.
 */
using System.Linq;
using System.Windows.Forms;
using Brivalin.Common.SysLock;
using Xunit;

namespace Brivalin.Tests
{
    public class SysLockCheckTests
    {
        // Locking shows the lock form; a wrong password keeps it locked, the login password
        // unlocks (Locked and UnLocked raised once each), and Exit raises SysetmExit.
        [Fact]
        public void LockUnlocksOnlyWithTheLoginPassword()
        {
            int locked = 0, unlocked = 0, exits = 0;
            LockedDel onLocked = () => locked++;
            UnLockedDel onUnlocked = () => unlocked++;
            SystemExitDel onExit = i => exits++;
            SysLockCheck.Locked += onLocked;
            SysLockCheck.UnLocked += onUnlocked;
            SysLockCheck.SysetmExit += onExit;
            try
            {
                SysLockCheck.LoginUser = "trader1";
                SysLockCheck.LoginPwd = "secret";

                SysLockCheck.Lock();
                // A second Lock while already locked must not raise Locked again, which the count
                // of 1 checks.
                SysLockCheck.Lock();
                Assert.True(SysLockCheck.IsLocked);
                Assert.Equal(1, locked);
                // Single() also fails if the repeated Lock opened a second lock form.
                Form form = Application.OpenForms.OfType<SysLockForm>().Single();
                Assert.True(form.Visible);
                TextBox pwd = form.Controls.OfType<TextBox>().Single();
                Button unlock = form.Controls.OfType<Button>().Single(b => b.Text == "Unlock");

                pwd.Text = "wrong";
                unlock.PerformClick();
                Assert.True(SysLockCheck.IsLocked);
                Assert.Equal(0, unlocked);

                pwd.Text = "secret";
                unlock.PerformClick();
                Assert.False(SysLockCheck.IsLocked);
                Assert.False(form.Visible);
                Assert.Equal(1, unlocked);

                SysLockCheck.Lock();
                form.Controls.OfType<Button>().Single(b => b.Text == "Exit").PerformClick();
                Assert.Equal(1, exits);
                // Exit releases the lock even though no correct password was entered.
                Assert.False(SysLockCheck.IsLocked);
            }
            finally
            {
                SysLockCheck.Stop();
                SysLockCheck.Locked -= onLocked;
                SysLockCheck.UnLocked -= onUnlocked;
                SysLockCheck.SysetmExit -= onExit;
            }
        }
    }
}
