/*
 * Drives FormOption through its private handlers by name with Call, Get and Set, not through real
 * clicks. The tests cover editing and adding accounts, OK building a new option, Cancel leaving
 * the given option as it was, and Remove keeping the list selection valid. The first test then
 * hands the edited option to a running tray and logs in with it, the steps the tray's edit menu
 * takes after an OK.
 */
using System;
using System.Windows.Forms;
using BTS.Trac;
using Xunit;

namespace TaskTrayTrac.Tests
{
    /// <summary>
    /// The settings dialog.
    /// </summary>
    public class OptionTests : TracTest
    {
        public OptionTests(TracServer server) : base(server)
        {
        }

        /// <summary>
        /// Fetches one of the dialog's private TextBox fields by its field name.
        /// </summary>
        private static TextBox Text(FormOption form, string name)
        {
            return (TextBox)Get(form, name);
        }

        [Fact]
        public void OkBuildsTheNewOptionAndTheTrayConnectsWithIt()
        {
            // SaveSettings writes the files the tray reads at start, so StartTray logs in with
            // this account before the dialog opens.
            TaskTrayTracOption option = SaveSettings(Account(Project, "alice", "secret"));
            FormTracTaskTray tray = StartTray();
            FormOption form = new FormOption(option);
            Assert.Equal("alice", Text(form, "textUserName").Text);
            string other = Project + "b";
            Text(form, "textProjectName").Text = other;
            Text(form, "textUrl").Text = Server.Url(other);
            Text(form, "textUserName").Text = "bob";
            Text(form, "textPassword").Text = "pw";
            // Add builds an account from the four text boxes and appends it. The asserts below
            // show that the new account becomes the selected one, at index 1.
            Call(form, "buttonAdd_Click", null, EventArgs.Empty);
            ((NumericUpDown)Get(form, "numericInterval")).Value = 5;
            ((CheckBox)Get(form, "checkEnableAlart")).Checked = false;

            Call(form, "buttonOK_Click", null, EventArgs.Empty);

            Assert.Equal(DialogResult.OK, form.DialogResult);
            TaskTrayTracOption edited = form.Option;
            Assert.Equal(2, edited.AccountList.Count);
            Assert.Equal(1, edited.Selected);
            Assert.Equal("bob", edited.SelectedAccount.UserName);
            Assert.Equal(5, edited.TicketUpdate.Interval);
            Assert.False(edited.TicketUpdate.EnableAlart);
            // The query box is never touched, so this is the query the option already carried,
            // passed through OK.
            Assert.Equal("status!=closed", edited.TicketUpdate.Query);
            // ViewLocation is the same object as in the given option, while the account list is a
            // new one holding 2 entries.
            Assert.Same(option.ViewLocation, edited.ViewLocation);
            Assert.Equal(option.TicketUpdate.PrevUpdateTime, edited.TicketUpdate.PrevUpdateTime);

            // what TaskTrayMenu_Edit_Click does with an OK
            Set(tray, "Option", edited);
            // Login, then UpdateConnectMenu. Pump lets any poll that Login started finish, and the
            // second entry of the account submenu must then be checked, matching Selected 1.
            Call(tray, "Login");
            Call(tray, "UpdateConnectMenu");
            Pump(tray);
            Assert.Equal(Server.Url(other), Trac.Url);
            Assert.True(((ToolStripMenuItem)((ToolStripMenuItem)Get(tray, "TaskTrayMenu_ChangeServer")).DropDownItems[1]).Checked);
        }

        [Fact]
        public void CancelLeavesTheGivenOptionAsItWas()
        {
            TaskTrayTracOption option = new TaskTrayTracOption();
            option.AccountList.Add(Account(Project, "alice", "secret"));
            option.Selected = 0;
            FormOption form = new FormOption(option);

            // Change and Remove act only on the dialog's working data. With no OK, Option is still
            // the object passed in, with its one account and Selected 0.
            Text(form, "textUserName").Text = "mallory";
            Call(form, "buttonChange_Click", null, EventArgs.Empty);
            Call(form, "buttonRemove_Click", null, EventArgs.Empty);

            Assert.Same(option, form.Option);
            Assert.Single(option.AccountList);
            Assert.Equal("alice", option.AccountList[0].UserName);
            Assert.Equal(0, option.Selected);
        }

        [Fact]
        public void RemovingTheSelectedAccountLeavesAValidSelection()
        {
            TaskTrayTracOption option = new TaskTrayTracOption();
            foreach (string name in new[] { "a", "b", "c" }) option.AccountList.Add(Account(name, "alice", "secret"));
            option.Selected = 2;
            FormOption form = new FormOption(option);
            ListBox list = (ListBox)Get(form, "listAccount");

            // With three entries and index 2 selected, removing it moves the selection to the new
            // last row, 1. Removing row 0 of the remaining two then selects row 0, which shows
            // project "b".
            Call(form, "buttonRemove_Click", null, EventArgs.Empty);
            Assert.Equal(1, list.SelectedIndex);
            list.SelectedIndex = 0;
            Call(form, "buttonRemove_Click", null, EventArgs.Empty);
            Assert.Equal(0, list.SelectedIndex);
            Assert.Equal("b", Text(form, "textProjectName").Text);
            Call(form, "buttonRemove_Click", null, EventArgs.Empty);
            // After the last row is removed, OK gives an empty list, Selected -1 and a null
            // SelectedAccount.
            Call(form, "buttonOK_Click", null, EventArgs.Empty);

            Assert.Empty(form.Option.AccountList);
            Assert.Equal(-1, form.Option.Selected);
            Assert.Null(form.Option.SelectedAccount);
        }
    }
}
