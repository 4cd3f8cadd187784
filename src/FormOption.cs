/*
 * Settings dialog that edits a copy of the account list along with the ticket-update and auto-run
 * settings, and builds a new option object only when OK succeeds. The list box rows and Accounts
 * stay parallel by index: each handler changes both at the same position. SelectedIndexChanged
 * fills the text boxes from the selected account. Cancel closes through the designer's
 * DialogResult and leaves Option as it was.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using BTS.Trac;

namespace TaskTrayTrac
{
    /// <summary>
    /// 設定画面
    /// </summary>
    public partial class FormOption : Form
    {
        /// <summary>
        /// Windows の起動時に実行するプログラムのレジストリ キー
        /// </summary>
        private const string RUN_KEY = @"Software\Microsoft\Windows\CurrentVersion\Run";

        /// <summary>
        /// オプション情報 (OK の後は画面から作られた新しいオプション情報)
        /// </summary>
        public TaskTrayTracOption Option { get; private set; }

        /// <summary>
        /// 編集中のアカウント情報一覧
        /// </summary>
        private TracAccountList Accounts = new TracAccountList();

        /// <summary>
        /// オプション情報を与えて、画面を作成します。
        /// </summary>
        /// <param name="Option">オプション情報</param>
        public FormOption(TaskTrayTracOption Option)
        {
            InitializeComponent();

            // Option stays the caller's object until OK replaces it; its ViewLocation and
            // PrevUpdateTime are carried over from here.
            this.Option = Option;

            // キャンセルの時に元の情報が変わらないように、アカウントは写しを編集する
            foreach (TracAccount account in Option.AccountList)
            {
                Accounts.Add(CopyAccount(account));
                listAccount.Items.Add(account.ProjectName);
            }
            // Setting SelectedIndex raises SelectedIndexChanged, which fills the text boxes.
            // Selected must be -1 or a valid row, or this throws.
            listAccount.SelectedIndex = Option.Selected;

            // NumericUpDown.Value throws for stored values outside the designer ranges: 1 to 1440
            // here, and 1 to 60 for the alert time.
            numericInterval.Value = Option.TicketUpdate.Interval;
            textQuery.Text = Option.TicketUpdate.Query;
            checkEnableAlart.Checked = Option.TicketUpdate.EnableAlart;
            numericAlartTime.Value = Option.TicketUpdate.AlartTime;
            checkAutoRun.Checked = Option.IsAutoRun;
        }

        /// <summary>
        /// アカウント情報の写し
        /// </summary>
        private static TracAccount CopyAccount(TracAccount account)
        {
            TracAccount copy = new TracAccount();
            copy.ProjectName = account.ProjectName;
            copy.Url = account.Url;
            copy.UserName = account.UserName;
            copy.Password = account.Password;
            return copy;
        }

        /// <summary>
        /// 入力されたアカウント情報を書き込む
        /// </summary>
        private void ReadAccount(TracAccount account)
        {
            account.ProjectName = textProjectName.Text;
            account.Url = textUrl.Text;
            account.UserName = textUserName.Text;
            account.Password = textPassword.Text;
        }

        /// <summary>
        /// アカウントが選択される時に発生するイベントメソッド
        /// </summary>
        private void listAccount_SelectedIndexChanged(object sender, EventArgs e)
        {
            // -1 arrives when the selection is cleared, for example after the last account is
            // removed; the text boxes then keep their old contents.
            if (listAccount.SelectedIndex == -1) return;

            TracAccount account = Accounts[listAccount.SelectedIndex];
            textProjectName.Text = account.ProjectName;
            textUrl.Text = account.Url;
            textUserName.Text = account.UserName;
            textPassword.Text = account.Password;
        }

        /// <summary>
        /// 追加ボタンを押すときに作動するメソッド
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            TracAccount account = new TracAccount();
            // The new account takes whatever the text boxes hold, unchecked. Selecting it
            // afterwards refills the boxes with the same values.
            ReadAccount(account);
            Accounts.Add(account);
            listAccount.Items.Add(account.ProjectName);
            listAccount.SelectedIndex = Accounts.Count - 1;
        }

        /// <summary>
        /// 変更ボタンを押すときに作動するメソッド
        /// </summary>
        private void buttonChange_Click(object sender, EventArgs e)
        {
            int index = listAccount.SelectedIndex;
            if (index == -1) return;

            // The copied account is edited in place, and the row text is replaced so the list
            // shows a changed project name.
            ReadAccount(Accounts[index]);
            listAccount.Items[index] = Accounts[index].ProjectName;
            listAccount.SelectedIndex = index;
        }

        /// <summary>
        /// 削除ボタンを押すときに作動するメソッド
        /// </summary>
        private void buttonRemove_Click(object sender, EventArgs e)
        {
            int index = listAccount.SelectedIndex;
            if (index == -1) return;

            // Both lists drop the same index, so they stay parallel. With three accounts, removing
            // index 2 selects Min(2, 1) = 1; removing the only account selects Min(0, -1) = -1.
            Accounts.RemoveAt(index);
            listAccount.Items.RemoveAt(index);
            // 次のアカウントを選択する (最後だった時は前、無くなった時は -1)
            listAccount.SelectedIndex = Math.Min(index, Accounts.Count - 1);
        }

        /// <summary>
        /// OK ボタンを押すときに作動するメソッド
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                TaskTrayTracOption result = new TaskTrayTracOption();
                // The edited list itself is handed over, without another copy.
                result.AccountList = Accounts;
                result.Selected = listAccount.SelectedIndex;
                result.ViewLocation = Option.ViewLocation;
                result.TicketUpdate.Interval = (int)numericInterval.Value;
                result.TicketUpdate.Query = textQuery.Text;
                result.TicketUpdate.EnableAlart = checkEnableAlart.Checked;
                result.TicketUpdate.AlartTime = (int)numericAlartTime.Value;
                result.TicketUpdate.PrevUpdateTime = Option.TicketUpdate.PrevUpdateTime;
                result.IsAutoRun = checkAutoRun.Checked;

                // Windows の起動時に実行する
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RUN_KEY))
                {
                    // CreateSubKey opens the Run key under the current user, creating it if it is
                    // absent. The value named AppName holds the executable path, and DeleteValue
                    // with false does nothing when that value is missing.
                    if (result.IsAutoRun)
                    {
                        key.SetValue(FormTracTaskTray.AppName, Application.ExecutablePath);
                    }
                    else
                    {
                        key.DeleteValue(FormTracTaskTray.AppName, false);
                    }
                }

                // Option and DialogResult change only after the registry step succeeds. On any
                // exception, the message is shown, the dialog stays open and Option is unchanged.
                Option = result;
                DialogResult = DialogResult.OK;
            }
            catch (Exception except)
            {
                System.Windows.Forms.MessageBox.Show(except.Message, "TaskTrayTrac", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
