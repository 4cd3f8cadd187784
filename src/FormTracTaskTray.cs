/*
 * Runs a tray-resident Trac client. The constructor loads settings from the user's
 * application-data folder, connects to the selected account and starts a timer that polls the
 * server. Each poll runs on a worker thread: it fetches the IDs changed since the last poll and
 * hands them to the UI thread for the tray tooltip and pop-up notice. It then re-runs the saved
 * query and pushes the resulting tickets to the list window if that window is open. Tray menu
 * handlers switch accounts, edit options, create or list tickets and open site pages, and the exit
 * item saves settings before quitting. Option holds the state shared by polling, login and the
 * menu handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;

using BTS.Trac;
using BTS.Trac.Forms;
using BTS.Trac.Forms.Helper;

using CustomUIControls;

namespace TaskTrayTrac
{
    public partial class FormTracTaskTray : Form
    {

        /// <summary>
        /// Used as the tray text, the window title and the caption of every message box.
        /// </summary>
        public const string AppName = "TaskTrayTrac";

        /// <summary>
        /// Current settings and accounts. The option dialog replaces this object when it returns
        /// OK, so code should read it through the field rather than keep a copy.
        /// </summary>
        private TaskTrayTracOption Option = new TaskTrayTracOption();
        /// <summary>
        /// The constructor fills these paths before SettingLoad uses them.
        /// </summary>
        private string BaseFolder = "";
        private string AccountForder = "";
        private string AccountPath = "";
        private string OptionPath = "";
        private string ColumnOptionPath = "";
        /// <summary>
        /// Pop-up notice for changed tickets. UpdateTicket also invokes TicketAlart on this
        /// object's thread.
        /// </summary>
        private TaskbarNotifier Notifier = new TaskbarNotifier();
        /// <summary>
        /// Last ticket list built by UpdateTicket. It starts empty, so the list window can open
        /// before the first poll finishes.
        /// </summary>
        private List<Ticket> Tickets = new List<Ticket>( 0 );
        /// <summary>
        /// Created once and reused by ViewTicket, by polling and by the exit handler.
        /// </summary>
        private FormViewTicket FormViewTicket = new FormViewTicket();

        public FormTracTaskTray()
        {
            // Any failure during startup is shown in a message box and the form is still created,
            // so the app keeps running with whatever was set up before the error.
            try
            {
                InitializeComponent();
                // Given an application-data folder D, options go to D\TaskTrayTracOption.xml,
                // columns to D\TaskTrayTracColumn.xml and accounts to
                // D\TracAccount\TracAccount.xml.
                BaseFolder = Environment.GetFolderPath( Environment.SpecialFolder.ApplicationData );
                OptionPath = BaseFolder + @"\TaskTrayTracOption.xml";
                ColumnOptionPath = BaseFolder + @"\TaskTrayTracColumn.xml";
                AccountForder = BaseFolder + @"\TracAccount";
                AccountPath = AccountForder + @"\TracAccount.xml";

                #region 設定の読み込み

                // Must run before the timer is set up, because the interval comes from the loaded
                // options and replaces the designer's 3000.
                SettingLoad();
                timerTicketUpdate.Interval = Utility.MiniteToSecond( Option.TicketUpdate.Interval );
                timerTicketUpdate.Tick += new EventHandler( timerTicketUpdate_Tick );
                #endregion

                #region イベントを追加

                // Poll results reach the UI through these delegates, which UpdateTicket calls with
                // Invoke from its worker thread. A refresh request from the list window leads back
                // into StartUpdateTicket.
                TicketAlart += new TicketAlartProc( this.TicketUpdateAlart );
                Notifier.ContentClick += new EventHandler( Notifier_ContentClick );
                UpdateTickeView += new UpdateTickeViewProc( FormViewTicket.UpdateTicketView );
                FormViewTicket.UpdateTicket += new FormViewTicket.UpdateTicketProc( this.StartUpdateTicket );
                
                // Restores the list window's last position and size, which the exit handler saved.
                Point point = Option.ViewLocation.Location;
                FormViewTicket.Location = Option.ViewLocation.Location;
                
                Size size = Option.ViewLocation.Size;
                FormViewTicket.Size = Option.ViewLocation.Size;
                #endregion

                #region 各ポインタの設定

                // Builds the account submenu first. Login then re-enables the ticket items if an
                // account is selected, and the timer starts only when the connection succeeded.
                UpdateConnectMenu();
                Login();
                if( Trac.IsConnected )
                {
                    timerTicketUpdate.Start();
                }
                #endregion
            }
            catch( Exception ex )
            {
                MessageBox.Show( ex.Message, AppName, MessageBoxButtons.OK, MessageBoxIcon.Error );
            }
        }

        #region チケットの更新

        /// <summary>
        /// Holds only the most recent worker. Earlier threads are no longer referenced but still
        /// run to completion.
        /// </summary>
        private Thread TicketUpdateThread;
        /// <summary>
        /// Held for a whole poll, so overlapping triggers wait rather than interleave their reads
        /// of PrevUpdateTime and their writes of Tickets.
        /// </summary>
        private readonly object TicketUpdateLock = new object();
        private delegate void TicketAlartProc( int[] ChangedTicketIDs );
        private delegate void UpdateTickeViewProc( List<Ticket> Tikets, TaskTrayTracOption Option );
        private TicketAlartProc TicketAlart;
        private UpdateTickeViewProc UpdateTickeView;

        private void Form1_Load( object sender, EventArgs e )
        {
        }

        public void StartUpdateTicket()
        {

            // Each call starts a new thread. The timer, the update menu item, ticket creation and
            // the list window can all trigger it; UpdateTicket lets the threads run one at a time.
            TicketUpdateThread = new Thread( new ThreadStart( this.UpdateTicket ) );
            TicketUpdateThread.Start();
        }

        /// <summary>
        /// Set only by the exit menu item. Until then, a close request just hides the form.
        /// </summary>
        private bool IsAppCloseed = false;
        /// <summary>
        /// True while a modal dialog opened from the tray menu is showing. TaskTrayMenu_Opening
        /// then refuses to open the menu.
        /// </summary>
        private bool IsMenuShown = false;
        /// <summary>
        /// Runs on a worker thread. Steps in order: record the poll start time, fetch the changed
        /// IDs, notify, advance PrevUpdateTime, then rebuild the ticket list from the saved query.
        /// </summary>
        private void UpdateTicket()
        {
            lock( TicketUpdateLock )
            try
            {
                DateTime updateTime = DateTime.Now.ToUniversalTime();
                int[] ids = Ticket.GetRecentChanges( Option.TicketUpdate.PrevUpdateTime );
                Trace.WriteLine( ids.Length + "  " + Option.TicketUpdate.PrevUpdateTime.ToUniversalTime().ToString() );
                // Invoke runs TicketAlart on the notifier's thread and waits for it to finish.
                // This is needed because it changes tray and menu controls.
                Notifier.Invoke( TicketAlart, new object[] { ids } );

                // The next poll asks for changes since this poll began, so a change made while it
                // ran is reported next time. The time is stored in UTC and written to the option
                // file on save, so it persists across restarts.
                Option.TicketUpdate.PrevUpdateTime = updateTime;
                // Example: a query that matches IDs 3, 7 and 12 yields a three-item list in that
                // order.
                int[] tikctIDs = Ticket.Query( Option.TicketUpdate.Query );

                List<Ticket> tikcts = new List<Ticket>( tikctIDs.Length );
                foreach( int tID in tikctIDs )
                {
                    tikcts.Add( new Ticket( tID ) );
                }
                // The list is swapped in whole rather than edited, so a reader on the UI thread
                // sees either the old list or the new one.
                Tickets = tikcts;

                //チケット画面が表示されているときは画面更新
                if( FormViewTicket.Visible == true )
                {
                    // The refresh runs on the window's own thread. When the window is hidden,
                    // ViewTicket passes the new list the next time it shows the window.
                    FormViewTicket.Invoke( this.UpdateTickeView, new object[] { Tickets, Option } );
                }
            }
            catch( Exception ex )
            {
                // The message box is shown from inside the lock, so later polls wait until it is
                // dismissed.
                MessageBox.Show( ex.Message, AppName, MessageBoxButtons.OK, MessageBoxIcon.Error );
            }
        }

        /// <summary>
        /// Runs on the UI thread through Invoke. It refreshes the tray tooltip with counts from
        /// three extra queries, then shows the pop-up if any ticket changed.
        /// </summary>
        private void TicketUpdateAlart( int[] ChangedTicketIDs )
        {
            try
            {
                #region Watch用の処理
                // This header is reused for the disabled first menu item and for the tooltip.
                string nome = "接続先：" + Option.SelectedAccount.ProjectName;
                TaskTrayMenu_ConnectSite.Text = nome;
                // The tooltip lists the open tickets overall, those owned by the current user and
                // those with the user in cc. Each count comes from a separate server query.
                TaskTray.Text = nome +
                    "\n全チケット数：" + Ticket.Query( "status!=closed" ).Length +
                    "\n担当チケット数：" + Ticket.Query( "owner=$USER&status!=closed" ).Length +
                    "\n関連チケット数：" + Ticket.Query( "cc=~$USER&status!=closed" ).Length;
                #endregion

                #region チケットが１つ以上更新されたらバルーン通知する

                // Example: with alerts on and IDs {4, 9}, the pop-up text begins with 2. With no
                // IDs, or with alerts off, nothing is shown.
                if( Option.TicketUpdate.EnableAlart == true && ChangedTicketIDs.Length > 0 )
                {
                    Notifier.SetBackgroundBitmap( "Resources/trac_banner.bmp", Color.FromArgb( 255, 0, 255 ) );
                    Notifier.TitleRectangle = new Rectangle( new Point( 70, 10 ), new Size( 100, 30 ) );
                    Notifier.ContentRectangle = new Rectangle( new Point( 0, 10 ), new Size( 400, 70 ) );
                    // AlartTime is multiplied by 1000, so a setting of 5 passes 5000.
                    Notifier.Show( Option.SelectedAccount.ProjectName, ChangedTicketIDs.Length.ToString() + "件のチケットが更新されています", 300, Option.TicketUpdate.AlartTime * 1000, 300 );
                }
                #endregion
            }
            catch( Exception ex )
            {
                Trace.WriteLine( ex.Message );
                // UpdateTicket shows the error and keeps the changes for the next poll.
                throw;
            }
        }

        private void Notifier_ContentClick( object sender, EventArgs e )
        {
            try
            {
                Utility.ShowTracSite( "wiki/MyTickets" );
            }
            catch( Exception ex )
            {
                MessageBox.Show( ex.Message, AppName, MessageBoxButtons.OK, MessageBoxIcon.Error );
            }
        }
        #endregion

        #region 設定の読み込み/書き出し
        /// <summary>
        /// Writes the options, accounts and list columns. The account subfolder is created on
        /// demand, while the option file goes straight into the application-data folder.
        /// </summary>
        private void SettingSave()
        {
            Option.Save( OptionPath );

            if( !Directory.Exists( AccountForder ) )
            {
                Directory.CreateDirectory( AccountForder );
            }
            Option.AccountList.Save( AccountPath );
            TicketListView.Save( ColumnOptionPath );

        }
        /// <summary>
        /// Each file is optional. A missing file leaves the values already held by Option or the
        /// list view unchanged.
        /// </summary>
        private void SettingLoad()
        {
            if( File.Exists( OptionPath ) )
            {
                Option.Load( OptionPath );
            }
            if( File.Exists( AccountPath ) )
            {
                Option.AccountList.Load( AccountPath );
            }
            if( File.Exists( ColumnOptionPath ) )
            {
                TicketListView.Load( ColumnOptionPath );
            }
        }
        #endregion
        #region ログイン

        /// <summary>
        /// Does nothing when Selected is -1. Otherwise it connects, starts an immediate poll and
        /// enables the ticket items, undoing the disabling done by UpdateConnectMenu.
        /// </summary>
        private void Login()
        {
            if( Option.Selected != -1 )
            {
                Trac.Connect( Option.SelectedAccount.Url, Option.SelectedAccount.UserName, Option.SelectedAccount.Password );
                StartUpdateTicket();
                TaskTrayMenu_ChangeServer.Enabled = true;
                TaskTrayMenu_UpdateTicket.Enabled = true;
                TaskTrayMenu_CreateTicket.Enabled = true;
                TaskTrayMenu_ViewTicket.Enabled = true;
                TaskTrayMenu_MoveTrac.Enabled = true;
                TicketListView.ChangeProject( Option.SelectedAccount.ProjectName );
            }

        }
        #endregion
        #region 接続先メニューの設定
        /// <summary>
        /// Rebuilds the account submenu from AccountList, one item per account in list order, so an
        /// item's index equals its account index. The ticket items are disabled first and
        /// re-enabled only when at least one account exists and one is selected.
        /// </summary>
        public void UpdateConnectMenu()
        {
            TaskTrayMenu_ChangeServer.DropDownItems.Clear();
            foreach( TracAccount item in Option.AccountList )
            {
                ToolStripMenuItem submenu = new ToolStripMenuItem();
                submenu.Text = item.ProjectName;
                submenu.Click += new EventHandler( subMenu_CheckedChanged );
                TaskTrayMenu_ChangeServer.DropDownItems.Add( submenu );
            }
            //メニューの項目バーを無効にする
            TaskTrayMenu_ChangeServer.Enabled = false;
            TaskTrayMenu_UpdateTicket.Enabled = false;
            TaskTrayMenu_CreateTicket.Enabled = false;
            TaskTrayMenu_ViewTicket.Enabled = false;
            TaskTrayMenu_MoveTrac.Enabled = false;
            if( TaskTrayMenu_ChangeServer.DropDownItems.Count != 0 )
            {
                TaskTrayMenu_ChangeServer.Enabled = true;

                if( Option.Selected != -1 )
                {
                    TaskTrayMenu_UpdateTicket.Enabled = true;
                    TaskTrayMenu_CreateTicket.Enabled = true;
                    TaskTrayMenu_ViewTicket.Enabled = true;
                    TaskTrayMenu_MoveTrac.Enabled = true;
                    // Example: with three accounts and Selected set to 1, the second entry is
                    // checked.
                    ToolStripMenuItem menu = TaskTrayMenu_ChangeServer.DropDownItems[Option.Selected] as ToolStripMenuItem;
                    if( menu != null )
                    {
                        menu.Checked = true;
                    }
                }
            }
        }
        #endregion



        /// <summary>
        /// Turns a close request into hiding the form, unless the exit menu item has set
        /// IsAppCloseed.
        /// </summary>
        private void Form1_FormClosing( object sender, FormClosingEventArgs e )
        {
            try
            {
                if( IsAppCloseed == false )
                {
                    e.Cancel = true;
                    this.Visible = false;
                }
            }
            catch( Exception ex )
            {
                MessageBox.Show( ex.Message, AppName, MessageBoxButtons.OK, MessageBoxIcon.Error );
            }
        }

        #region チケット一覧を表示
        /// <summary>
        /// Shows the list window with the latest polled tickets. If the window is already visible,
        /// nothing happens.
        /// </summary>
        private void ViewTicket()
        {
            try
            {
                if( FormViewTicket.Visible == false )
                {
                    FormViewTicket.Show( Tickets, Option );
                }
            }
            catch( Exception ex )
            {
                MessageBox.Show( ex.Message, AppName, MessageBoxButtons.OK, MessageBoxIcon.Error );
            }
        }
        #endregion

        /// <summary>
        /// Runs when an account entry is clicked. Clicking the current account does nothing.
        /// </summary>
        private void subMenu_CheckedChanged( object sender, EventArgs e )
        {
            try
            {
                ToolStripMenuItem item = sender as ToolStripMenuItem;
                if( item != null )
                {
                    int index = TaskTrayMenu_ChangeServer.DropDownItems.IndexOf( item );
                    if( Option.Selected != index )
                    {
                        // The new account is tested before anything changes, so a failed
                        // connection leaves the selection and the check marks as they were.
                        bool ok = Trac.TryConnect( Option.AccountList[index].Url, Option.AccountList[index].UserName, Option.AccountList[index].Password );
                        if( ok == false )
                        {
                            throw new Exception( "接続できませんでした。接続先を確認してください" );
                        }
                        foreach( ToolStripMenuItem menu in TaskTrayMenu_ChangeServer.DropDownItems )
                        {
                            menu.Checked = false;
                        }
                        item.Checked = true;
                        Option.Selected = index;
                        // Login connects to the new account and starts a poll for it.
                        Login();
                    }
                }
            }
            catch( Exception ex )
            {
                MessageBox.Show( ex.Message, AppName, MessageBoxButtons.OK, MessageBoxIcon.Error );
            }
        }


        #region コンテキストメニューのアクション

        /// <summary>
        /// Order matters here. The list window's bounds must be copied into Option before
        /// SettingSave writes it, and IsAppCloseed must be set before Application.Exit so that
        /// Form1_FormClosing does not cancel the close.
        /// </summary>
        private void TaskTrayMenu_Close_Click( object sender, EventArgs e )
        {
            try
            {
                Option.ViewLocation.Location = FormViewTicket.Location;
                Option.ViewLocation.Size = FormViewTicket.Size;

                FormViewTicket.FormClose();
                SettingSave();
                TaskTray.Visible = false;
                IsAppCloseed = true;
                Application.Exit();
            }
            catch( Exception ex )
            {
                MessageBox.Show( ex.Message, AppName, MessageBoxButtons.OK, MessageBoxIcon.Error );
            }
        }

        /// <summary>
        /// IsMenuShown stays true while the dialog is open, and the finally block clears it even
        /// when the dialog throws.
        /// </summary>
        private void TaskTrayMenu_Edit_Click( object sender, EventArgs e )
        {
            try
            {
                IsMenuShown = true;
                FormOption frm = new FormOption( Option );
                DialogResult result = frm.ShowDialog();
                if( result == DialogResult.OK )
                {
                    // The dialog's Option replaces the field, so every later step reads the edited
                    // settings. Any result other than OK keeps the old object.
                    Option = frm.Option;
                    Login();
                    UpdateConnectMenu();
                    // Stopping and then starting the timer restarts the countdown with the new
                    // interval.
                    timerTicketUpdate.Stop();
                    timerTicketUpdate.Interval = Utility.MiniteToSecond( Option.TicketUpdate.Interval );
                    timerTicketUpdate.Start();
                    SettingSave();
                }
            }
            catch( Exception ex )
            {
                MessageBox.Show( ex.Message, AppName, MessageBoxButtons.OK, MessageBoxIcon.Error );
            }
            finally
            {
                IsMenuShown = false;
            }

        }

        private void TaskTray_DoubleClick( object sender, EventArgs e )
        {
            ViewTicket();
        }

        private void TaskTrayMenu_UpdateTicket_Click( object sender, EventArgs e )
        {
            try
            {
                StartUpdateTicket();
            }
            catch( Exception ex )
            {
                MessageBox.Show( ex.Message, AppName, MessageBoxButtons.OK, MessageBoxIcon.Error );
            }
        }

        private void TaskTrayMenu_CreateTicket_Click( object sender, EventArgs e )
        {
            try
            {
                IsMenuShown = true;
                FormTicket frm = new FormTicket( Option.SelectedAccount.ProjectName );
                DialogResult result = frm.ShowDialog();
                // The dialog is disposed before its result is checked. An OK result starts a poll
                // so the new ticket appears in the list.
                frm.Dispose();
                if( result == DialogResult.OK )
                {
                    StartUpdateTicket();
                }
            }
            catch( Exception ex )
            {
                MessageBox.Show( ex.Message, AppName, MessageBoxButtons.OK, MessageBoxIcon.Error );
            }
            finally
            {
                IsMenuShown = false;
            }
        }

        private void TaskTrayMenu_ViewTicket_Click( object sender, EventArgs e )
        {
            ViewTicket();
        }

        /// <summary>
        /// Blocks the tray menu while a dialog from this form, or a menu in the list window, is
        /// open, so menu handlers do not run on top of a modal dialog.
        /// </summary>
        private void TaskTrayMenu_Opening( object sender, CancelEventArgs e )
        {
            if( IsMenuShown || FormViewTicket.IsMenuShown )
            {
                e.Cancel = true;
            }
        }



        #endregion

        /// <summary>
        /// Each of these site handlers passes one page path to Utility.ShowTracSite and shows any
        /// error in a message box, so no exception escapes the click event.
        /// </summary>
        private void TaskTrayMenu_MoveTop_Click( object sender, EventArgs e )
        {
            try
            {
                Utility.ShowTracSite( "" );
            }
            catch( Exception ex )
            {
                MessageBox.Show( ex.Message, AppName, MessageBoxButtons.OK, MessageBoxIcon.Error );
            }
        }

        private void TaskTrayMenu_MoveTimeline_Click( object sender, EventArgs e )
        {
            try
            {
                Utility.ShowTracSite( "timeline" );
            }
            catch( Exception ex )
            {
                MessageBox.Show( ex.Message, AppName, MessageBoxButtons.OK, MessageBoxIcon.Error );
            }

        }

        private void TaskTrayMenu_MoveRoadmap_Click( object sender, EventArgs e )
        {
            try
            {
                Utility.ShowTracSite( "roadmap" );
            }
            catch( Exception ex )
            {
                MessageBox.Show( ex.Message, AppName, MessageBoxButtons.OK, MessageBoxIcon.Error );
            }

        }

        private void TaskTrayMenu_MoveBrowser_Click( object sender, EventArgs e )
        {
            try
            {
                Utility.ShowTracSite( "browser" );
            }
            catch( Exception ex )
            {
                MessageBox.Show( ex.Message, AppName, MessageBoxButtons.OK, MessageBoxIcon.Error );
            }

        }

        private void TaskTrayMenu_MoveCalendar_Click( object sender, EventArgs e )
        {
            try
            {
                Utility.ShowTracSite( "ticketcalendar" );
            }
            catch( Exception ex )
            {
                MessageBox.Show( ex.Message, AppName, MessageBoxButtons.OK, MessageBoxIcon.Error );
            }

        }

        private void TaskTrayMenu_MoveGantt_Click( object sender, EventArgs e )
        {
            try
            {
                Utility.ShowTracSite( "ticketgantt" );
            }
            catch( Exception ex )
            {
                MessageBox.Show( ex.Message, AppName, MessageBoxButtons.OK, MessageBoxIcon.Error );
            }

        }

        private void TaskTrayMenu_MoveAdmin_Click( object sender, EventArgs e )
        {
            try
            {
                Utility.ShowTracSite( "admin" );
            }
            catch( Exception ex )
            {
                MessageBox.Show( ex.Message, AppName, MessageBoxButtons.OK, MessageBoxIcon.Error );
            }

        }

        /// <summary>
        /// Fires on the UI thread. The poll itself runs on the worker thread that StartUpdateTicket
        /// creates, so the tray stays responsive.
        /// </summary>
        private void timerTicketUpdate_Tick( object sender, EventArgs e )
        {
            try
            {
                this.StartUpdateTicket();
            }
            catch( Exception ex )
            {
                MessageBox.Show( ex.Message, AppName, MessageBoxButtons.OK, MessageBoxIcon.Error );
            }
        }

    }


}
