/*
 * Tests the tray form end to end against the server. It covers start-up login and the poll timer,
 * the menus when there are no settings, the poll's counts and popup, pages opened from the popup
 * and menus, switching accounts, and what exit writes to disk. Private members are reached by name
 * through TracTest's Get and Call. Pump waits out each poll thread so its Invoke calls have run
 * before the asserts.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BTS.Trac;
using Xunit;

namespace TaskTrayTrac.Tests
{
    /// <summary>
    /// The tray: start, poll, popup, pages, account switch and exit.
    /// </summary>
    public class TrayTests : TracTest
    {
        public TrayTests(TracServer server) : base(server)
        {
        }

        private static ToolStripMenuItem Menu(FormTracTaskTray tray, string name)
        {
            // Fetches a named private menu item field of the tray.
            return (ToolStripMenuItem)Get(tray, name);
        }

        [Fact]
        public void StartLogsInWithTheSelectedAccountAndStartsPolling()
        {
            SaveSettings(Account(Project, "alice", "secret"));

            FormTracTaskTray tray = StartTray();

            Assert.True(Trac.IsConnected);
            Assert.Equal(Server.Url(Project), Trac.Url);
            System.Windows.Forms.Timer timer = (System.Windows.Forms.Timer)Get(tray, "timerTicketUpdate");
            Assert.True(timer.Enabled);
            // The timer interval is in milliseconds, so 3 minutes is 180000.
            Assert.Equal(3 * 60 * 1000, timer.Interval);
            Assert.True(Menu(tray, "TaskTrayMenu_ViewTicket").Enabled);
            // The menu text is a fixed label followed by the selected project's name.
            Assert.Equal("接続先：" + Project, Menu(tray, "TaskTrayMenu_ConnectSite").Text);
        }

        [Fact]
        public void StartWithoutSettingsLeavesOnlySettingsAndExit()
        {
            // No settings were saved, so there is no account to log in with. Only the settings and
            // exit items stay enabled.
            FormTracTaskTray tray = StartTray();

            foreach (string name in new[] { "TaskTrayMenu_ViewTicket", "TaskTrayMenu_UpdateTicket", "TaskTrayMenu_CreateTicket", "TaskTrayMenu_MoveTrac", "TaskTrayMenu_ChangeServer" })
            {
                Assert.False(Menu(tray, name).Enabled, name);
            }
            Assert.True(Menu(tray, "TaskTrayMenu_Edit").Enabled);
            Assert.True(Menu(tray, "TaskTrayMenu_Close").Enabled);
        }

        [Fact]
        public void PollCountsTheTicketsAndAlertsOnChanges()
        {
            SaveSettings(Account(Project, "alice", "secret"));
            FormTracTaskTray tray = StartTray();
            Form notifier = (Form)Get(tray, "Notifier");
            Assert.False(notifier.Visible);

            CreateTicket("mine", "alice");
            // The connected user is the second name in a comma-separated cc list, so matching must
            // split that list.
            CreateTicket("watched", "bob", "carol, alice");
            CreateTicket("other", "bob");
            Call(tray, "TaskTrayMenu_UpdateTicket_Click", null, EventArgs.Empty);
            Pump(tray);

            // The tooltip has four lines: the connection, then 3 tickets in all, 1 owned, and 1
            // related, the one with the user in cc. The popup shows because this poll found
            // changes.
            Assert.Equal("接続先：" + Project + "\n全チケット数：3\n担当チケット数：1\n関連チケット数：1", ((NotifyIcon)Get(tray, "TaskTray")).Text);
            Assert.True(notifier.Visible);
        }

        [Fact]
        public void PopupClickOpensMyTickets()
        {
            SaveSettings(Account(Project, "alice", "secret"));
            FormTracTaskTray tray = StartTray();
            CreateTicket("changed", "bob");
            // Starts a poll directly, as the timer would, so the popup shows the new ticket.
            Call(tray, "StartUpdateTicket");
            Pump(tray);
            string opened = PlantBrowser(Server.Url(Project) + "/wiki/MyTickets");

            // The point (200, 40) must fall inside the popup's ContentRectangle for the mouse-up
            // to raise ContentClick, which opens the MyTickets wiki page.
            Call(Get(tray, "Notifier"), "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 200, 40, 0));

            AssertOpened(opened);
        }

        [Fact]
        public void TracMenuOpensTheProjectPage()
        {
            SaveSettings(Account(Project, "alice", "secret"));
            FormTracTaskTray tray = StartTray();
            string opened = PlantBrowser(Server.Url(Project) + "/timeline");

            Call(tray, "TaskTrayMenu_MoveTimeline_Click", null, EventArgs.Empty);

            AssertOpened(opened);
        }

        [Fact]
        public void SwitchingAccountConnectsToTheOtherProject()
        {
            string other = Project + "b";
            SaveSettings(Account(Project, "alice", "secret"), Account(other, "bob", "pw"));
            FormTracTaskTray tray = StartTray();
            ToolStripItemCollection accounts = Menu(tray, "TaskTrayMenu_ChangeServer").DropDownItems;
            Assert.True(((ToolStripMenuItem)accounts[0]).Checked);

            // The second submenu item is passed as the sender, as its CheckedChanged event would
            // pass it.
            Call(tray, "subMenu_CheckedChanged", accounts[1], EventArgs.Empty);
            Pump(tray);

            Assert.Equal(Server.Url(other), Trac.Url);
            Assert.False(((ToolStripMenuItem)accounts[0]).Checked);
            Assert.True(((ToolStripMenuItem)accounts[1]).Checked);
            Assert.Equal("接続先：" + other, Menu(tray, "TaskTrayMenu_ConnectSite").Text);
        }

        [Fact]
        public void ExitSavesTheWindowPlaceTheOptionTheAccountsAndTheColumns()
        {
            SaveSettings(Account(Project, "alice", "secret"));
            FormTracTaskTray tray = StartTray();
            Form view = (Form)Get(tray, "FormViewTicket");
            view.Location = new Point(40, 50);
            view.Size = new Size(640, 320);

            // Exit writes the list window's place and size, the selection, the account list and a
            // column-width file that names the project. Each is then read back from Config.
            Call(tray, "TaskTrayMenu_Close_Click", null, EventArgs.Empty);

            TaskTrayTracOption saved = new TaskTrayTracOption(Config + @"\TaskTrayTracOption.xml");
            Assert.Equal(new Point(40, 50), saved.ViewLocation.Location);
            Assert.Equal(new Size(640, 320), saved.ViewLocation.Size);
            Assert.Equal(0, saved.Selected);
            TracAccountList accounts = new TracAccountList();
            accounts.Load(Config + @"\TracAccount\TracAccount.xml");
            Assert.Equal(Project, accounts[0].ProjectName);
            Assert.Contains(Project, File.ReadAllText(Config + @"\TaskTrayTracColumn.xml"));
        }
    }
}
