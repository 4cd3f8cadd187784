/*
 * Shows a dialog that edits a ticket's fields in text boxes and saves them to the server. The
 * project-name-only constructor starts from a blank Ticket and disables the status, resolution and
 * comment boxes. The other constructor keeps the given Ticket and copies its fields into the
 * boxes. On OK, the handler copies the boxes back into that same object, creates it when its ID is
 * 0 and updates it otherwise, and then sets an OK result. On any exception the handler shows the
 * message and leaves the dialog open with the input intact.
 */
using System;
using System.Windows.Forms;

namespace BTS.Trac.Forms
{
    /// <summary>
    /// チケットの作成・編集画面
    /// </summary>
    public partial class FormTicket : Form
    {
        /// <summary>
        /// 作成または編集するチケット
        /// </summary>
        private Ticket TargetTicket;

        /// <summary>
        /// チケットを作成する画面
        /// </summary>
        /// <param name="projectName">プロジェクト名</param>
        public FormTicket(string projectName)
        {
            // Must run first, because the text boxes used below are created here.
            InitializeComponent();

            // A new Ticket has ID 0, which is how buttonOK_Click chooses Create for this dialog.
            TargetTicket = new Ticket();
            Text = projectName + " : チケットの作成";

            // ステータス、解決方法、コメントは編集の時だけ
            textStatus.Enabled = false;
            textResolution.Enabled = false;
            textComment.Enabled = false;
        }

        /// <summary>
        /// チケットを編集する画面
        /// </summary>
        /// <param name="ticket">チケット</param>
        /// <param name="projectName">プロジェクト名</param>
        public FormTicket(Ticket ticket, string projectName)
        {
            InitializeComponent();

            // The caller's object is kept, not copied, so the OK handler writes into it directly
            // even if the later server call throws.
            TargetTicket = ticket;
            Text = projectName + " : チケット #" + ticket.ID + " の編集";

            textSummary.Text     = ticket.Summary;
            textDescription.Text = ticket.Description;
            textType.Text        = ticket.Type;
            textPriority.Text    = ticket.Priority;
            textComponent.Text   = ticket.Component;
            textMilestone.Text   = ticket.Milestone;
            textVersion.Text     = ticket.Version;
            textKeywords.Text    = ticket.Keywords;
            textOwner.Text       = ticket.Owner;
            textCc.Text          = ticket.Cc;
            // Status and resolution are shown here but are written back only on the update path.
            textStatus.Text      = ticket.Status;
            textResolution.Text  = ticket.Resolution;
        }

        /// <summary>
        /// OK ボタンを押すときに作動するメソッド
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Every field is assigned before the server call, so a failed call still leaves
                // the new values in TargetTicket.
                TargetTicket.Summary     = textSummary.Text;
                TargetTicket.Description = textDescription.Text;
                TargetTicket.Type        = textType.Text;
                TargetTicket.Priority    = textPriority.Text;
                TargetTicket.Component   = textComponent.Text;
                TargetTicket.Milestone   = textMilestone.Text;
                TargetTicket.Version     = textVersion.Text;
                TargetTicket.Keywords    = textKeywords.Text;
                TargetTicket.Owner       = textOwner.Text;
                TargetTicket.Cc          = textCc.Text;

                // 作成前のチケットの番号は 0
                if (TargetTicket.ID == 0)
                {
                    TargetTicket.Create();
                }
                else
                {
                    // Only existing tickets take status and resolution from the form, matching the
                    // boxes the create constructor disables.
                    TargetTicket.Status     = textStatus.Text;
                    TargetTicket.Resolution = textResolution.Text;
                    TargetTicket.Update(textComment.Text);
                }
                // Reached only when Create or Update returned without throwing; on a modal form
                // this closes it with OK.
                DialogResult = DialogResult.OK;
            }
            catch (Exception except)
            {
                // サーバーに断られた時は、入力をそのままにして画面を閉じない
                System.Windows.Forms.MessageBox.Show(except.Message, "TaskTrayTrac", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
