/*
 * UI tests that drive the forms through controls looked up by name and PerformClick. They check
 * the login against the shipped setup.ini and the list moves that HMSZFrm reports through
 * SendEvent.
 */
using System;
using System.Windows.Forms;
using TaoMobile.View;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TaoMobile.Tests
{
    public class FormTests
    {
        [Fact]
        public void LoginWithTheShippedAccountIsOk()
        {
            using (LoginFrm login = new LoginFrm())
            {
                login.Show();
                // Passes only if setup.ini beside the test binary holds admin and admin under the
                // 用户 section.
                login.Controls["txtUserName"].Text = "admin";
                login.Controls["txtPassword"].Text = "admin";
                ((Button)login.Controls["btnLogin"]).PerformClick();
                Assert.Equal(DialogResult.OK, login.DialogResult);
            }
        }

        // Creates HMSZFrm as Form1 does, fills box txtSZ3 with digit3 and clicks the named button;
        // returns both lists that SendEvent carried, or null where it was not raised.
        private static String[] Move(String srcMobile, String dstMobile, String type, String button, String digit3 = "3")
        {
            // Stays null unless SendEvent fires, which is how CancelRaisesNoSendEvent tells a
            // cancel from a move.
            String[] sent = null;
            using (HMSZFrm frm = new HMSZFrm(srcMobile, dstMobile, type))
            {
                frm.SendEvent += (src, dst) => sent = new String[] { src, dst };
                // Show opens the dialog non-modally, so the test keeps control and clicks the
                // button itself.
                frm.Show();
                frm.Controls["txtSZ3"].Text = digit3;
                ((Button)frm.Controls[button]).PerformClick();
            }
            return sent;
        }

        [Fact]
        public void DownMovesTheMatchesToAnEmptySecondList()
        {
            Assert.Equal(new String[] { "13912345678,12345", "13312345678" },
                         Move("13312345678,13912345678,12345", "", "down", "button1"));
        }

        [Fact]
        public void UpAppendsTheMatchesAfterTheFirstListsEntries()
        {
            // Up appends the matched number to the end of the first list and leaves the rest of
            // the second list in place.
            Assert.Equal(new String[] { "13000000000,13312345678", "12345" },
                         Move("13000000000", "13312345678,12345", "up", "button1"));
        }

        [Fact]
        public void ABracketInABoxMatchesOnlyABracket()
        {
            // Even when nothing matches, the move still raises SendEvent, with both lists
            // unchanged.
            Assert.Equal(new String[] { "13312345678", "" },
                         Move("13312345678", "", "down", "button1", "("));
        }

        [Fact]
        public void CancelRaisesNoSendEvent()
        {
            Assert.Null(Move("13312345678", "", "down", "button2"));
        }
    }
}
