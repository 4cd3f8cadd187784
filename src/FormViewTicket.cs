/*
 * Window that lists tickets in two tabs: every ticket it is given, and only those whose Owner
 * equals the selected account's user name. The caller passes in the ticket list and options
 * through the constructor, Show or UpdateTicketView, and both lists are rebuilt from that data.
 * Create and edit open FormTicket as a modal dialog, and delete calls Ticket.Deleet for each
 * checked row. After a successful change the UpdateTicket delegate is invoked so the owner can
 * fetch tickets again and pass them back in. A user close only hides the window; it really closes
 * only after FormClose.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Collections.Generic;
using BTS.Trac;
using BTS.Trac.Forms;

namespace TaskTrayTrac
{
    public partial class FormViewTicket : Form
    {
        /// <summary>
        /// チケットオブジェクトリスト
        /// </summary>
        private List<Ticket> Tickets;

        /// <summary>
        /// オプション情報
        /// </summary>
        private TaskTrayTracOption Option;
        
        /// <summary>
        /// アプリケーションが終了されたかどうか
        /// </summary>
        private bool IsAppCloseed;

        /// <summary>
        /// メニューが表示されているかどうか
        /// </summary>
        public bool IsMenuShown { get; private set; }
        
        /// <summary>
        /// アクティブなリスト ビューの取得
        /// </summary>
        private ListView SelectedList 
        {
            // Tab index 0 gives the full list; any other index gives the owner-filtered list, so
            // edit, delete and the context menu act on the visible tab.
            get
            {
                if (tabTicketView.SelectedIndex == 0)
                {
                    return listTicket;
                }
                else
                {
                    return listMyTicket;
                }
            }
        }

        /// <summary>
        /// Parameterless callback; it is invoked without a null check, so it must be assigned
        /// before any create, edit, delete or update action runs.
        /// </summary>
        public delegate void UpdateTicketProc();

        /// <summary>
        /// チケットを更新する時に呼ばれるイベントデリゲート
        /// </summary>
        public UpdateTicketProc UpdateTicket;

        /// <summary>
        /// 標準的なコンストラクタ
        /// </summary>
        public FormViewTicket()
        {
            InitializeComponent();

            // Stays false except while a create dialog opened from the button, or an edit dialog
            // opened from the context menu, is on screen.
            IsMenuShown = false;
        }

        /// <summary>
        /// Fills the lists at once, so Option must already have a selected account; otherwise
        /// reading SelectedAccount in UpdateTicketView throws.
        /// </summary>
        public FormViewTicket(List<Ticket> Tickets, TaskTrayTracOption Option) : this()
        {
            this.Tickets = Tickets;
            this.Option = Option;

            this.UpdateTicketView();
        }

        /// <summary>
        /// チケット情報一覧を与えて、ウィンドウを表示します。
        /// </summary>
        /// <param name="Tickets">チケット情報一覧</param>
        public void Show(List<Ticket> Tickets, TaskTrayTracOption Option)
        {
            // The fields are stored before Show so that handlers run during showing already see
            // the new data.
            this.Tickets = Tickets;
            this.Option = Option;

            // Becoming visible raises VisibleChanged, which refreshes the columns through
            // TicketListView.UpdateTicketColumn before the rows are rebuilt below.
            Show();

            UpdateTicketView();
        }

        /// <summary>
        /// チケット ウィンドウを更新
        /// </summary>
        /// <param name="Tickets">チケット情報一覧</param>
        public void UpdateTicketView(List<Ticket> Tickets, TaskTrayTracOption Option)
        {
            this.Tickets = Tickets;
            this.Option = Option;

            UpdateTicketView();
        }

        /// <summary>
        /// チケット ウィンドウを更新
        /// </summary>
        private void UpdateTicketView()
        {
            // SelectedAccount is null when Selected is -1, so this line throws if no account is
            // chosen.
            Text = Option.SelectedAccount.ProjectName + " : チケットの一覧";

            // リストをクリアする。
            listTicket.Clear();
            // Both lists are emptied first so that repeated refreshes do not add duplicate rows.
            listMyTicket.Clear();

            // Every ticket goes into the full list; the owner test uses ordinal, case-sensitive
            // string equality, so Owner "user1" with user name "User1" is left out of the second
            // tab.
            foreach (Ticket state in Tickets)
            {
                // チケット ビューに追加
                listTicket.Add(state);

                // 担当チケットならば
                if (state.Owner == Option.SelectedAccount.UserName)
                {
                    // A ticket can appear in both lists; the two rows are independent list items.
                    listMyTicket.Add(state);
                }
            }
        }

        /// <summary>
        /// チケットの作成
        /// </summary>
        private void CreateTicket()
        {
            // A new ticket needs only the project name; the edit path passes the ticket as well.
            FormTicket ticketForm = new FormTicket(Option.SelectedAccount.ProjectName);

            DialogResult Result = ticketForm.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // after its result has been read.
            ticketForm.Dispose();
            
            // Cancel or any other result leaves the view unchanged; only OK triggers a refresh.
            if (Result == DialogResult.OK)
            {
                UpdateTicket();
            }
        }

        /// <summary>
        /// チケットの編集
        /// </summary>
        private void EditTicket()
        {
            // With no selected row there is nothing to edit and no dialog opens.
            if (SelectedList.SelectedIndices.Count == 0) return;

            // The ticket ID is read from the second column of the selected row; int.Parse throws
            // if that text is not a number, and the caller's handler shows the message.
            int SelectTicketId = int.Parse(SelectedList.SelectedItems[0].SubItems[1].Text);
            Ticket SelectTicket = null;
            // Linear search of the stored list by ID; if no ticket matches, SelectTicket stays
            // null and is passed to FormTicket as null.
            foreach (Ticket state in Tickets)
            {
                if (state.ID == SelectTicketId)
                {
                    SelectTicket = state;
                    break;
                }
            }

            // チケット画面の表示
            FormTicket ticketForm = new FormTicket(SelectTicket, Option.SelectedAccount.ProjectName);

            DialogResult Result = ticketForm.ShowDialog();
            ticketForm.Dispose();

            if (Result == DialogResult.OK)
            {
                UpdateTicket();
            }
        }

        /// <summary>
        /// 閉じるボタンを押すときに作動するメソッド
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Only hides the window, keeping the instance and its data for the next Show.
            this.Hide();
        }

        /// <summary>
        /// 削除ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            try
            {
                
                // Only checked rows in the active tab are deleted; the selection plays no part.
                if (SelectedList.CheckedItems.Count == 0) return;

                foreach (ListViewItem state in SelectedList.CheckedItems)
                {
                    // Deletions run one by one; if one throws, the loop stops, later rows are not
                    // deleted, UpdateTicket is skipped and the error is shown.
                    Ticket.Deleet(int.Parse(state.SubItems[1].Text));
                }
                // The view is refreshed once, after all deletions have finished.
                UpdateTicket();

            }
            catch (Exception except)
            {
                System.Windows.Forms.MessageBox.Show(except.Message, "TaskTrayTrac", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            
        }

        /// <summary>
        /// ウインドウがロードされる時に発生するイベント
        /// </summary>
        private void FormViewTicket_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// アプリケーションを完全に閉じる時に発生するイベント
        /// </summary>
        public void FormClose()
        {
            // The flag must be set before Close, because FormClosing cancels any close while it is
            // false.
            IsAppCloseed = true;
            Close();
        }

        /// <summary>
        /// 更新ボタンを押すときに作動するメソッド
        /// </summary>
        private void buttonUpdate_Click(object sender, EventArgs e)
        {
            try
            {    
                UpdateTicket();
            }
            catch (Exception except)
            {
                System.Windows.Forms.MessageBox.Show(except.Message, "TaskTrayTrac", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 編集ボタンを押すときに作動するメソッド
        /// </summary>
        private void buttonEdit_Click(object sender, EventArgs e)
        {
            try
            {
                EditTicket();
            }
            catch (Exception except)
            {
                System.Windows.Forms.MessageBox.Show(except.Message, "TaskTrayTrac", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 作成ボタンを押すときに作動するメソッド
        /// </summary>
        private void buttonCreate_Click(object sender, EventArgs e)
        {
            try
            {
                // The flag is raised before the dialog opens and cleared in finally, so it returns
                // to false even if CreateTicket throws.
                IsMenuShown = true;
                CreateTicket();
            }
            catch (Exception except)
            {
                System.Windows.Forms.MessageBox.Show(except.Message, "TaskTrayTrac", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                IsMenuShown = false;
            }
        }

        /// <summary>
        /// 更新メニューを押すときに作動するメソッド
        /// </summary>
        private void RightClickMenu_Update_Click(object sender, EventArgs e)
        {
            try
            {
                UpdateTicket();
            }
            catch (Exception except)
            {
                System.Windows.Forms.MessageBox.Show(except.Message, "TaskTrayTrac", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 作成メニューを押すときに作動するメソッド
        /// </summary>
        private void RightClickMenu_Create_Click(object sender, EventArgs e)
        {
            try
            {
                CreateTicket();
            }
            catch (Exception except)
            {
                System.Windows.Forms.MessageBox.Show(except.Message, "TaskTrayTrac", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 編集メニューを押すときに作動するメソッド
        /// </summary>
        private void RightClickMenu_Edit_Click(object sender, EventArgs e)
        {
            try
            {
                // Same raise-and-clear pattern as the create button, around the edit dialog.
                IsMenuShown = true;
                EditTicket();
            }
            catch (Exception except)
            {
                System.Windows.Forms.MessageBox.Show(except.Message, "TaskTrayTrac", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                IsMenuShown = false;
            }
        }

        /// <summary>
        /// Trac のページへ移動メニューを押すときに作動するメソッド
        /// </summary>
        private void RightClickMenu_TracSite_Click(object sender, EventArgs e)
        {
            try
            {
                // Without a selected row the menu item does nothing.
                if (SelectedList.SelectedIndices.Count == 0) return;

                int SelectTicketId = int.Parse(SelectedList.SelectedItems[0].SubItems[1].Text);
                // The page address is Trac.Url plus "/ticket/" plus the ID, so ticket 42 opens
                // Trac.Url + "/ticket/42" with the system's default handler.
                Process.Start(Trac.Url + @"/ticket/" + SelectTicketId);
            }
            catch (Exception except)
            {
                System.Windows.Forms.MessageBox.Show(except.Message, "TaskTrayTrac", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 右クリックメニューが表示される時に発生するイベントメソッド
        /// </summary>
        private void rightClickMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Edit and the Trac page link are hidden when nothing is selected; update and
                // create stay visible at all times.
                bool IsSelect = SelectedList.SelectedIndices.Count != 0;

                RightClickMenu_TracSite.Visible = IsSelect;
                RightClickMenu_Edit.Visible = IsSelect;
            }
            catch (Exception except)
            {
                System.Windows.Forms.MessageBox.Show(except.Message, "TaskTrayTrac", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// チェック ボックスを切り替えます
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント引数</param>
        private void ChangeCheckState(ListView sender, ColumnClickEventArgs e)
        {
            // Only a click on the first column header toggles the checks, and only when the list
            // has rows.
            if (sender.Items.Count != 0 && e.Column == 0)
            {
                // The new state is the inverse of the first row's state, so mixed checks become
                // uniform: if the first row is checked, every row is unchecked.
                bool checkValue = !sender.Items[0].Checked;

                foreach (ListViewItem state in sender.Items)
                {
                    state.Checked = checkValue;
                }
            }
        }

        /// <summary>
        /// ウインドウを閉じる時に発生するイベント
        /// </summary>
        private void FormViewTicket_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close not started by FormClose is cancelled and turned into a hide, so the window
            // object survives for later reuse.
            if (!IsAppCloseed)
            {
                e.Cancel = true;
                Hide();
            }
        }

        /// <summary>
        /// ウインドウの可視性が変更される時に発生するイベントメソッド
        /// </summary>
        private void FormViewTicket_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                Form ThisForm = (Form)sender;

                // The columns are refreshed on every show, not on hide.
                if (ThisForm.Visible)
                {
                    // Called through the type name, so the column refresh is not tied to either
                    // list instance.
                    TicketListView.UpdateTicketColumn();
                }
            }
            catch (Exception except)
            {
                System.Windows.Forms.MessageBox.Show(except.Message, "TaskTrayTrac", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// リストをダブル クリックする時に発生するイベントメソッド
        /// </summary>
        private void listTicket_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Both lists use this handler, and EditTicket resolves the active list through
                // SelectedList.
                EditTicket();
            }
            catch (Exception except)
            {
                System.Windows.Forms.MessageBox.Show(except.Message, "TaskTrayTrac", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// リストの列ヘッダーがクリックされる時に発生するイベントメソッド
        /// </summary>
        private void listTicket_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            try
            {
                // Both lists share this handler, so sender identifies the list whose header was
                // clicked.
                ChangeCheckState(sender as ListView, e);
            }
            catch (Exception except)
            {
                System.Windows.Forms.MessageBox.Show(except.Message, "TaskTrayTrac", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
