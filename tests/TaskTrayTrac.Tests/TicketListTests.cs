/*
 * Tests the ticket list window, the ticket form and the TicketListView control. The list tests
 * start a tray from saved settings and open the window through the tray's view menu handler, so
 * the rows come from the tray's poll of the option's query. The form tests connect directly, press
 * OK by name and read the result back from the server with Ticket.Query and new Ticket(id). The
 * last three tests use TicketListView alone, including its static column widths kept per project.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BTS.Trac;
using BTS.Trac.Forms;
using Xunit;

namespace TaskTrayTrac.Tests
{
    /// <summary>
    /// The ticket list window and the ticket form: list, create, edit, delete, open a ticket's page.
    /// </summary>
    public class TicketListTests : TracTest
    {
        public TicketListTests(TracServer server) : base(server)
        {
        }

        private static string[] Ids(ListView list)
        {
            // Sub-item 1 holds the ticket number; column 0 is the check column, as the
            // header-click test shows.
            return list.Items.Cast<ListViewItem>().Select(item => item.SubItems[1].Text).ToArray();
        }

        /// <summary>
        /// The list window as the tray shows it, after a poll of the option's query.
        /// </summary>
        private FormViewTicket ShowList(out FormTracTaskTray tray)
        {
            // StartTray already waits for the start-up poll. The view handler then shows the
            // tray's own FormViewTicket field, which is returned.
            tray = StartTray();
            Call(tray, "TaskTrayMenu_ViewTicket_Click", null, EventArgs.Empty);
            return (FormViewTicket)Get(tray, "FormViewTicket");
        }

        [Fact]
        public void ListShowsTheQueryTicketsAndTab2OnlyTheUsers()
        {
            SaveSettings(Account(Project, "alice", "secret"));
            Connect();
            int mine = CreateTicket("mine", "alice");
            int bobs = CreateTicket("bob's", "bob");
            // The third ticket is closed through Update, so an expected list of only two shows
            // that the option's query leaves closed tickets out.
            int closed = CreateTicket("closed", "alice");
            Ticket done = new Ticket(closed) { Status = "closed" };
            done.Update("");

            FormTracTaskTray tray;
            FormViewTicket view = ShowList(out tray);

            Assert.True(view.Visible);
            Assert.Equal(Project + " : チケットの一覧", view.Text);
            ListView all = (ListView)Get(view, "listTicket");
            Assert.Equal(new[] { mine.ToString(), bobs.ToString() }, Ids(all));
            // The second tab keeps only the tickets owned by the connected user, so the ticket
            // owned by the other user is missing there.
            Assert.Equal(new[] { mine.ToString() }, Ids((ListView)Get(view, "listMyTicket")));
            // Eight columns are shown, and column 2, the summary, holds the first ticket's
            // summary.
            Assert.Equal(8, all.Columns.Count);
            Assert.Equal("概要", all.Columns[2].Text);
            Assert.Equal("mine", all.Items[0].SubItems[2].Text);
        }

        [Fact]
        public void CreateSavesTheTicketOnTheServer()
        {
            Connect();
            // The project-only constructor opens the form for a new ticket.
            FormTicket form = new FormTicket(Project);
            ((TextBox)Get(form, "textSummary")).Text = "新しいチケット";
            ((TextBox)Get(form, "textOwner")).Text = "bob";

            Call(form, "buttonOK_Click", null, EventArgs.Empty);

            Assert.Equal(DialogResult.OK, form.DialogResult);
            // Single fails on zero or on several matches, so the query proves that exactly one
            // ticket with this summary was made.
            Ticket created = new Ticket(Ticket.Query("summary=新しいチケット").Single());
            Assert.Equal("bob", created.Owner);
            // The reporter is the connected user and the type is "defect", although the test never
            // set either.
            Assert.Equal("alice", created["reporter"]);
            Assert.Equal("defect", created.Type);
        }

        [Fact]
        public void EditSavesTheChangedFields()
        {
            Connect();
            int id = CreateTicket("old", "alice");
            // The edit constructor takes an existing ticket, and the title includes its number.
            FormTicket form = new FormTicket(new Ticket(id), Project);
            Assert.Equal(Project + " : チケット #" + id + " の編集", form.Text);
            Assert.Equal("old", ((TextBox)Get(form, "textSummary")).Text);
            ((TextBox)Get(form, "textStatus")).Text = "closed";
            ((TextBox)Get(form, "textResolution")).Text = "fixed";
            ((TextBox)Get(form, "textComment")).Text = "done";

            Call(form, "buttonOK_Click", null, EventArgs.Empty);

            Assert.Equal(DialogResult.OK, form.DialogResult);
            Ticket saved = new Ticket(id);
            Assert.Equal("closed", saved.Status);
            Assert.Equal("fixed", saved.Resolution);
            // Summary was left alone in the form, so it must keep its old value while the changed
            // fields are saved.
            Assert.Equal("old", saved.Summary);
        }

        [Fact]
        public void DeleteRemovesTheCheckedTicketsAndRefreshesTheList()
        {
            SaveSettings(Account(Project, "alice", "secret"));
            Connect();
            int kept = CreateTicket("kept", "alice");
            CreateTicket("gone", "bob");
            FormTracTaskTray tray;
            FormViewTicket view = ShowList(out tray);
            ListView all = (ListView)Get(view, "listTicket");
            // Checks row 1, the ticket named "gone".
            all.Items[1].Checked = true;

            // Delete then refreshes the list through a poll, so Pump waits for it. After that, the
            // server and the same ListView object must both hold only the kept ticket.
            Call(view, "buttonDelete_Click", null, EventArgs.Empty);
            Pump(tray);

            Assert.Equal(new[] { kept }, Ticket.Query(""));
            Assert.Equal(new[] { kept.ToString() }, Ids(all));
        }

        [Fact]
        public void TracPageMenuOpensTheSelectedTicket()
        {
            SaveSettings(Account(Project, "alice", "secret"));
            Connect();
            CreateTicket("first", "alice");
            int second = CreateTicket("second", "alice");
            FormTracTaskTray tray;
            FormViewTicket view = ShowList(out tray);
            ((ListView)Get(view, "listTicket")).Items[1].Selected = true;
            // The planted page is the second ticket's URL, so it opens only if the menu builds its
            // address from the selected row, 1.
            string opened = PlantBrowser(Server.Url(Project) + "/ticket/" + second);

            Call(view, "RightClickMenu_TracSite_Click", null, EventArgs.Empty);

            AssertOpened(opened);
        }

        [Fact]
        public void HeaderClickOnTheCheckColumnSetsEveryRowFromRow0()
        {
            FormViewTicket view = new FormViewTicket();
            TicketListView list = (TicketListView)Get(view, "listTicket");
            for (int i = 0; i < 3; i++) list.Add(new Ticket());
            list.Items[0].Checked = true;
            list.Items[2].Checked = true;

            // A click on any column other than 0 leaves the checks as they were.
            Call(view, "listTicket_ColumnClick", list, new ColumnClickEventArgs(1));
            Assert.Equal(new[] { true, false, true }, list.Items.Cast<ListViewItem>().Select(item => item.Checked));

            // A click on column 0 sets every row to the opposite of row 0. Row 0 was checked, so
            // all rows end unchecked; the next click, with row 0 now unchecked, checks them all.
            Call(view, "listTicket_ColumnClick", list, new ColumnClickEventArgs(0));
            Assert.All(list.Items.Cast<ListViewItem>(), item => Assert.False(item.Checked));

            Call(view, "listTicket_ColumnClick", list, new ColumnClickEventArgs(0));
            Assert.All(list.Items.Cast<ListViewItem>(), item => Assert.True(item.Checked));
            // This window belongs to no tray, so TracTest.Dispose would not free it.
            view.Dispose();
        }

        [Fact]
        public void ColumnWidthsAreKeptForEachProjectAndSurviveSaveAndLoad()
        {
            TicketListView list = new TicketListView();
            string other = Project + "b";
            // ChangeProject picks the project whose widths UpdateTicketColumn applies. A width set
            // under one project does not carry over to another, which gets 250 for this column.
            TicketListView.ChangeProject(Project);
            TicketListView.UpdateTicketColumn();
            list.Columns[2].Width = 321;

            TicketListView.ChangeProject(other);
            TicketListView.UpdateTicketColumn();
            Assert.Equal(250, list.Columns[2].Width);

            string path = Path.Combine(Config, "columns.xml");
            // The width of 100 is set after Save, and Load followed by ChangeProject and
            // UpdateTicketColumn gives back the saved 321.
            TicketListView.Save(path);
            TicketListView.ChangeProject(Project);
            list.Columns[2].Width = 100;
            TicketListView.Load(path);
            TicketListView.ChangeProject(Project);
            TicketListView.UpdateTicketColumn();
            Assert.Equal(321, list.Columns[2].Width);
            list.Dispose();
        }

        [Fact]
        public void ClearRemovesTheRowsAndKeepsTheColumns()
        {
            TicketListView list = new TicketListView();
            // Clear drops the rows but keeps all 8 columns, unlike the plain ListView.Clear, which
            // also removes the columns.
            TicketListView.UpdateTicketColumn();
            list.Add(new Ticket { Summary = "row" });

            list.Clear();

            Assert.Empty(list.Items);
            Assert.Equal(8, list.Columns.Count);
            list.Dispose();
        }
    }
}
