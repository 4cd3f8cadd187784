/*
 * Shared test harness. TracServer runs a Python script as a local Trac server once for the whole
 * "trac" collection. The assembly attribute turns off parallel runs, because tests share that
 * server, the static Trac connection, the environment and the working folder. TracTest gives each
 * test a random project name and a temporary settings folder, plus helpers to write settings,
 * connect, make tickets, and reach private members by reflection. Pump keeps the message loop
 * turning while a tray's poll thread works, and Dispose frees the trays and their windows and
 * deletes the files.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BTS.Trac;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TaskTrayTrac.Tests
{
    /// <summary>
    /// The Trac stand-in (stubs/trac_server.py) on a free port of 127.0.0.1, users alice and bob.
    /// </summary>
    public class TracServer : IDisposable
    {
        public readonly int Port;
        private readonly Process Server;

        public TracServer()
        {
            // Climbs up from the output folder until one holds stubs/trac_server.py. The trailing
            // slash is trimmed first, because GetDirectoryName of a path ending in a slash gives
            // back that same folder.
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "stubs", "trac_server.py")))
            {
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            }
            Port = FreePort();
            string script = Path.Combine(root, "stubs", "trac_server.py");
            // The script gets the port and user:password pairs as arguments.
            Server = Process.Start(new ProcessStartInfo("python3", "'" + script + "' " + Port + " alice:secret bob:pw") { UseShellExecute = false });
            // Polls a "ping" project up to 100 times at 100 ms, about 10 seconds, and throws if
            // the server never answers.
            for (int i = 0; !Trac.TryConnect(Url("ping"), "alice", "secret"); i++)
            {
                if (i == 100) throw new Exception("the Trac stand-in did not start");
                Thread.Sleep(100);
            }
        }

        public static int FreePort()
        {
            // Port 0 lets the system pick a free loopback port. Stopping the listener frees it for
            // the server or for a deliberately unused address.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public string Url(string project)
        {
            return "http://127.0.0.1:" + Port + "/" + project;
        }

        public void Dispose()
        {
            // Kills the server process once the collection is done.
            Server.Kill();
        }
    }

    [CollectionDefinition("trac")]
    public class TracCollection : ICollectionFixture<TracServer>
    {
    }

    /// <summary>
    /// A test with its own Trac project, its own settings folder, and the tray forms it started.
    /// </summary>
    [Collection("trac")]
    public abstract class TracTest : IDisposable
    {
        protected readonly TracServer Server;
        /// <summary>
        /// Eight hex digits of a new Guid give each test its own project on the shared server.
        /// </summary>
        protected readonly string Project = "p" + Guid.NewGuid().ToString("N").Substring(0, 8);
        protected readonly string Config = Path.Combine(Path.GetTempPath(), "tasktraytrac-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Captured at construction, so the working folder and the planted browser pages use the
        /// same root.
        /// </summary>
        private readonly string Output = AppDomain.CurrentDomain.BaseDirectory;
        private readonly List<FormTracTaskTray> Trays = new List<FormTracTaskTray>();

        protected TracTest(TracServer server)
        {
            Server = server;
            Directory.CreateDirectory(Config);
            // Mono takes ApplicationData from XDG_CONFIG_HOME; the popup reads Resources/ from here.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Config);
            Environment.CurrentDirectory = Output;
        }

        protected TracAccount Account(string project, string user, string password)
        {
            return new TracAccount { ProjectName = project, Url = Server.Url(project), UserName = user, Password = password };
        }

        /// <summary>
        /// The settings files that the program reads at start, the first account selected.
        /// </summary>
        protected TaskTrayTracOption SaveSettings(params TracAccount[] accounts)
        {
            TaskTrayTracOption option = new TaskTrayTracOption();
            // The accounts go both into the option file and into the separate account file, at the
            // paths that the exit test reads back.
            option.AccountList.AddRange(accounts);
            // Selects the first account, so the tray logs in with it.
            option.Selected = 0;
            option.Save(Config + @"\TaskTrayTracOption.xml");
            Directory.CreateDirectory(Config + @"\TracAccount");
            option.AccountList.Save(Config + @"\TracAccount\TracAccount.xml");
            return option;
        }

        protected void Connect()
        {
            Trac.Connect(Server.Url(Project), "alice", "secret");
        }

        protected int CreateTicket(string summary, string owner, string cc = "")
        {
            // Cc defaults to empty; the tray tests pass a comma-separated list to exercise
            // related-ticket counting.
            Ticket ticket = new Ticket { Summary = summary, Owner = owner, Cc = cc };
            ticket.Create();
            return ticket.ID;
        }

        protected FormTracTaskTray StartTray()
        {
            FormTracTaskTray tray = new FormTracTaskTray();
            // Recorded so Dispose can free the tray and its windows. Pump waits for the start-up
            // poll so state is settled on return.
            Trays.Add(tray);
            Pump(tray);
            return tray;
        }

        /// <summary>
        /// Lets the tray's poll thread finish: its Invoke calls run on this thread.
        /// </summary>
        protected static void Pump(FormTracTaskTray tray)
        {
            // Waits at most 30 seconds. DoEvents runs the poll thread's Invoke calls on this
            // thread; without it, a poll blocked in Invoke would never end. A null thread means no
            // poll was started. The final DoEvents handles messages posted just before the thread
            // ended.
            DateTime end = DateTime.Now.AddSeconds(30);
            Thread poll;
            while ((poll = (Thread)Get(tray, "TicketUpdateThread")) != null && poll.IsAlive)
            {
                Assert.True(DateTime.Now < end, "the poll did not finish");
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Application.DoEvents();
        }

        /// <summary>
        /// Mono's Process.Start(url) first runs the url as a program path below the working folder
        /// (its xdg-open hand-over does not run in Mono 6.8): a script there stands in for the
        /// browser and leaves a file when the page is opened.
        /// </summary>
        protected string PlantBrowser(string url)
        {
            string page = Path.Combine(Output, url.Replace("://", ":/"));
            Directory.CreateDirectory(Path.GetDirectoryName(page));
            // The script touches the returned .opened file, and chmod makes it executable so it
            // can run in place of a browser.
            File.WriteAllText(page, "#!/bin/sh\ntouch '" + page + ".opened'\n");
            Process.Start(new ProcessStartInfo("chmod", "+x '" + page + "'") { UseShellExecute = false }).WaitForExit();
            return page + ".opened";
        }

        protected static void AssertOpened(string opened)
        {
            // Gives the opened page up to 10 seconds to leave its file.
            for (int i = 0; i < 100 && !File.Exists(opened); i++) Thread.Sleep(100);
            Assert.True(File.Exists(opened), opened);
        }

        protected static object Get(object target, string name)
        {
            // Walks up the base types, because GetField with NonPublic does not find private
            // fields declared in a base class. A missing field ends in MissingFieldException.
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (field != null) return field.GetValue(target);
            }
            throw new MissingFieldException(name);
        }

        protected static void Set(object target, string name, object value)
        {
            // Unlike Get, this looks only at non-public fields declared on the object's own type.
            target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
        }

        /// <summary>
        /// Calls a form's own handler or method, as the event would.
        /// </summary>
        protected static object Call(object target, string name, params object[] args)
        {
            // Picks the first method with this name and argument count, private ones included. A
            // null sender is passed as the event would allow.
            MethodInfo method = target.GetType()
                .GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .First(m => m.Name == name && m.GetParameters().Length == args.Length);
            return method.Invoke(target, args);
        }

        public void Dispose()
        {
            // The list window and the popup are freed explicitly, along with each tray.
            foreach (FormTracTaskTray tray in Trays)
            {
                ((Form)Get(tray, "FormViewTicket")).Dispose();
                ((Form)Get(tray, "Notifier")).Dispose();
                tray.Dispose();
            }
            // Removes the planted browser pages, then the test's settings folder.
            if (Directory.Exists(Path.Combine(Output, "http:"))) Directory.Delete(Path.Combine(Output, "http:"), true);
            Directory.Delete(Config, true);
        }
    }
}
