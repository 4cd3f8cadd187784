/*
 * Runs the Trac client and the settings files against the shared test server: connection checks,
 * how server faults and HTTP errors reach the caller, and round trips of the account list and the
 * option file through Save and Load. Each test inherits a fresh project name and settings folder
 * from TracTest, so files written under Config and tickets made on the server belong to that test
 * alone.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using BTS.Trac;
using Xunit;

namespace TaskTrayTrac.Tests
{
    /// <summary>
    /// The Trac client and the settings files that the jobs rest on.
    /// </summary>
    public class ClientTests : TracTest
    {
        public ClientTests(TracServer server) : base(server)
        {
        }

        [Fact]
        public void TryConnectAnswersFalseForAWrongPasswordOrNoServer()
        {
            // TryConnect answers with a bool and does not throw. It is true for the right
            // password, false for a wrong one, and false for a port that FreePort has just
            // released, where nothing listens.
            Assert.True(Trac.TryConnect(Server.Url(Project), "alice", "secret"));
            Assert.False(Trac.TryConnect(Server.Url(Project), "alice", "wrong"));
            Assert.False(Trac.TryConnect("http://127.0.0.1:" + TracServer.FreePort() + "/" + Project, "alice", "secret"));
        }

        [Fact]
        public void FaultsAndHttpErrorsBecomeExceptionsWithTheServersMessage()
        {
            Connect();
            // Deleting a ticket that does not exist and creating one without a summary both reach
            // the server, and the server's fault text comes back inside the exception message.
            Assert.Contains("999 does not exist", Assert.ThrowsAny<Exception>(() => Ticket.Deleet(999)).Message);
            Assert.Contains("must contain a summary", Assert.ThrowsAny<Exception>(() => new Ticket().Create()).Message);

            // Connect with a wrong password does not throw. It leaves IsConnected false, yet a
            // later Query still goes out and fails with a WebException that carries status 401.
            Trac.Connect(Server.Url(Project), "alice", "wrong");
            Assert.False(Trac.IsConnected);
            Assert.Contains("401", Assert.Throws<WebException>(() => Ticket.Query("")).Message);
        }

        [Fact]
        public void AccountsSurviveSaveAndLoadAndLoadReplacesTheList()
        {
            TracAccountList accounts = new TracAccountList();
            // A non-ASCII project name and a password holding XML special characters check that
            // Save escapes them and Load gives back the exact strings.
            accounts.Add(Account("プロジェクト", "alice", "pa<ss>&"));
            accounts.Add(Account(Project, "bob", "pw"));
            string path = Path.Combine(Config, "accounts.xml");
            accounts.Save(path);

            TracAccountList loaded = new TracAccountList();
            // The stale entry must be gone after Load, so the count is 2, not 3: Load replaces the
            // list rather than appending to it.
            loaded.Add(Account("stale", "x", "y"));
            loaded.Load(path);

            Assert.Equal(2, loaded.Count);
            Assert.Equal("プロジェクト", loaded[0].ProjectName);
            // The URL stored for each account is the one Account built from the project name, and
            // it must come back unchanged.
            Assert.Equal(Server.Url("プロジェクト"), loaded[0].Url);
            Assert.Equal("alice", loaded[0].UserName);
            Assert.Equal("pa<ss>&", loaded[0].Password);
            Assert.Equal("bob", loaded[1].UserName);
        }

        [Fact]
        public void OptionValuesSurviveSaveAndLoad()
        {
            TaskTrayTracOption option = new TaskTrayTracOption();
            option.Selected = 1;
            option.IsAutoRun = true;
            option.ViewLocation.Location = new Point(12, 34);
            option.ViewLocation.Size = new Size(560, 280);
            option.TicketUpdate.Interval = 7;
            option.TicketUpdate.Query = "owner=$USER&status!=closed";
            option.TicketUpdate.EnableAlart = false;
            option.TicketUpdate.AlartTime = 9;
            option.TicketUpdate.PrevUpdateTime = new DateTime(2026, 12, 1, 8, 30, 0, DateTimeKind.Utc);
            string path = Path.Combine(Config, "option.xml");
            option.Save(path);

            TaskTrayTracOption loaded = new TaskTrayTracOption(path);

            Assert.Equal(1, loaded.Selected);
            Assert.True(loaded.IsAutoRun);
            Assert.Equal(new Point(12, 34), loaded.ViewLocation.Location);
            Assert.Equal(new Size(560, 280), loaded.ViewLocation.Size);
            Assert.Equal(7, loaded.TicketUpdate.Interval);
            Assert.Equal("owner=$USER&status!=closed", loaded.TicketUpdate.Query);
            Assert.False(loaded.TicketUpdate.EnableAlart);
            Assert.Equal(9, loaded.TicketUpdate.AlartTime);
            // PrevUpdateTime must come back equal and still marked UTC, so a load that turned it
            // into local time would fail here.
            Assert.Equal(option.TicketUpdate.PrevUpdateTime, loaded.TicketUpdate.PrevUpdateTime);
            Assert.Equal(DateTimeKind.Utc, loaded.TicketUpdate.PrevUpdateTime.Kind);
        }
    }
}
