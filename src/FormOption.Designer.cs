namespace TaskTrayTrac
{
    partial class FormOption
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupAccount = new System.Windows.Forms.GroupBox();
            this.listAccount = new System.Windows.Forms.ListBox();
            this.labelProjectName = new System.Windows.Forms.Label();
            this.textProjectName = new System.Windows.Forms.TextBox();
            this.labelUrl = new System.Windows.Forms.Label();
            this.textUrl = new System.Windows.Forms.TextBox();
            this.labelUserName = new System.Windows.Forms.Label();
            this.textUserName = new System.Windows.Forms.TextBox();
            this.labelPassword = new System.Windows.Forms.Label();
            this.textPassword = new System.Windows.Forms.TextBox();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonChange = new System.Windows.Forms.Button();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.groupTicketUpdate = new System.Windows.Forms.GroupBox();
            this.labelInterval = new System.Windows.Forms.Label();
            this.numericInterval = new System.Windows.Forms.NumericUpDown();
            this.labelQuery = new System.Windows.Forms.Label();
            this.textQuery = new System.Windows.Forms.TextBox();
            this.checkEnableAlart = new System.Windows.Forms.CheckBox();
            this.labelAlartTime = new System.Windows.Forms.Label();
            this.numericAlartTime = new System.Windows.Forms.NumericUpDown();
            this.checkAutoRun = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupAccount.SuspendLayout();
            this.groupTicketUpdate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericAlartTime)).BeginInit();
            this.SuspendLayout();
            // 
            // groupAccount
            // 
            this.groupAccount.Controls.Add(this.listAccount);
            this.groupAccount.Controls.Add(this.labelProjectName);
            this.groupAccount.Controls.Add(this.textProjectName);
            this.groupAccount.Controls.Add(this.labelUrl);
            this.groupAccount.Controls.Add(this.textUrl);
            this.groupAccount.Controls.Add(this.labelUserName);
            this.groupAccount.Controls.Add(this.textUserName);
            this.groupAccount.Controls.Add(this.labelPassword);
            this.groupAccount.Controls.Add(this.textPassword);
            this.groupAccount.Controls.Add(this.buttonAdd);
            this.groupAccount.Controls.Add(this.buttonChange);
            this.groupAccount.Controls.Add(this.buttonRemove);
            this.groupAccount.Location = new System.Drawing.Point(12, 12);
            this.groupAccount.Name = "groupAccount";
            this.groupAccount.Size = new System.Drawing.Size(416, 200);
            this.groupAccount.TabIndex = 0;
            this.groupAccount.TabStop = false;
            this.groupAccount.Text = "アカウント";
            // 
            // listAccount
            // 
            this.listAccount.FormattingEnabled = true;
            this.listAccount.ItemHeight = 12;
            this.listAccount.Location = new System.Drawing.Point(9, 18);
            this.listAccount.Name = "listAccount";
            this.listAccount.Size = new System.Drawing.Size(150, 172);
            this.listAccount.TabIndex = 0;
            this.listAccount.SelectedIndexChanged += new System.EventHandler(this.listAccount_SelectedIndexChanged);
            // 
            // labelProjectName
            // 
            this.labelProjectName.AutoSize = true;
            this.labelProjectName.Location = new System.Drawing.Point(168, 21);
            this.labelProjectName.Name = "labelProjectName";
            this.labelProjectName.TabIndex = 1;
            this.labelProjectName.Text = "プロジェクト名(&P):";
            // 
            // textProjectName
            // 
            this.textProjectName.Location = new System.Drawing.Point(262, 18);
            this.textProjectName.Name = "textProjectName";
            this.textProjectName.Size = new System.Drawing.Size(145, 19);
            this.textProjectName.TabIndex = 2;
            // 
            // labelUrl
            // 
            this.labelUrl.AutoSize = true;
            this.labelUrl.Location = new System.Drawing.Point(168, 46);
            this.labelUrl.Name = "labelUrl";
            this.labelUrl.TabIndex = 3;
            this.labelUrl.Text = "URL(&U):";
            // 
            // textUrl
            // 
            this.textUrl.Location = new System.Drawing.Point(262, 43);
            this.textUrl.Name = "textUrl";
            this.textUrl.Size = new System.Drawing.Size(145, 19);
            this.textUrl.TabIndex = 4;
            // 
            // labelUserName
            // 
            this.labelUserName.AutoSize = true;
            this.labelUserName.Location = new System.Drawing.Point(168, 71);
            this.labelUserName.Name = "labelUserName";
            this.labelUserName.TabIndex = 5;
            this.labelUserName.Text = "ユーザー名(&N):";
            // 
            // textUserName
            // 
            this.textUserName.Location = new System.Drawing.Point(262, 68);
            this.textUserName.Name = "textUserName";
            this.textUserName.Size = new System.Drawing.Size(145, 19);
            this.textUserName.TabIndex = 6;
            // 
            // labelPassword
            // 
            this.labelPassword.AutoSize = true;
            this.labelPassword.Location = new System.Drawing.Point(168, 96);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.TabIndex = 7;
            this.labelPassword.Text = "パスワード(&W):";
            // 
            // textPassword
            // 
            this.textPassword.Location = new System.Drawing.Point(262, 93);
            this.textPassword.Name = "textPassword";
            this.textPassword.PasswordChar = '*';
            this.textPassword.Size = new System.Drawing.Size(145, 19);
            this.textPassword.TabIndex = 8;
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new System.Drawing.Point(168, 167);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(75, 23);
            this.buttonAdd.TabIndex = 9;
            this.buttonAdd.Text = "追加(&A)";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonChange
            // 
            this.buttonChange.Location = new System.Drawing.Point(250, 167);
            this.buttonChange.Name = "buttonChange";
            this.buttonChange.Size = new System.Drawing.Size(75, 23);
            this.buttonChange.TabIndex = 10;
            this.buttonChange.Text = "変更(&C)";
            this.buttonChange.UseVisualStyleBackColor = true;
            this.buttonChange.Click += new System.EventHandler(this.buttonChange_Click);
            // 
            // buttonRemove
            // 
            this.buttonRemove.Location = new System.Drawing.Point(332, 167);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(75, 23);
            this.buttonRemove.TabIndex = 11;
            this.buttonRemove.Text = "削除(&R)";
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // groupTicketUpdate
            // 
            this.groupTicketUpdate.Controls.Add(this.labelInterval);
            this.groupTicketUpdate.Controls.Add(this.numericInterval);
            this.groupTicketUpdate.Controls.Add(this.labelQuery);
            this.groupTicketUpdate.Controls.Add(this.textQuery);
            this.groupTicketUpdate.Controls.Add(this.checkEnableAlart);
            this.groupTicketUpdate.Controls.Add(this.labelAlartTime);
            this.groupTicketUpdate.Controls.Add(this.numericAlartTime);
            this.groupTicketUpdate.Location = new System.Drawing.Point(12, 218);
            this.groupTicketUpdate.Name = "groupTicketUpdate";
            this.groupTicketUpdate.Size = new System.Drawing.Size(416, 128);
            this.groupTicketUpdate.TabIndex = 1;
            this.groupTicketUpdate.TabStop = false;
            this.groupTicketUpdate.Text = "チケットの更新";
            // 
            // labelInterval
            // 
            this.labelInterval.AutoSize = true;
            this.labelInterval.Location = new System.Drawing.Point(9, 21);
            this.labelInterval.Name = "labelInterval";
            this.labelInterval.TabIndex = 0;
            this.labelInterval.Text = "更新間隔 (分)(&I):";
            // 
            // numericInterval
            // 
            this.numericInterval.Location = new System.Drawing.Point(130, 19);
            this.numericInterval.Maximum = new decimal(new int[] { 1440, 0, 0, 0 });
            this.numericInterval.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericInterval.Name = "numericInterval";
            this.numericInterval.Size = new System.Drawing.Size(60, 19);
            this.numericInterval.TabIndex = 1;
            this.numericInterval.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // labelQuery
            // 
            this.labelQuery.AutoSize = true;
            this.labelQuery.Location = new System.Drawing.Point(9, 47);
            this.labelQuery.Name = "labelQuery";
            this.labelQuery.TabIndex = 2;
            this.labelQuery.Text = "クエリ(&Q):";
            // 
            // textQuery
            // 
            this.textQuery.Location = new System.Drawing.Point(130, 44);
            this.textQuery.Name = "textQuery";
            this.textQuery.Size = new System.Drawing.Size(277, 19);
            this.textQuery.TabIndex = 3;
            // 
            // checkEnableAlart
            // 
            this.checkEnableAlart.AutoSize = true;
            this.checkEnableAlart.Location = new System.Drawing.Point(11, 72);
            this.checkEnableAlart.Name = "checkEnableAlart";
            this.checkEnableAlart.TabIndex = 4;
            this.checkEnableAlart.Text = "チケットの更新を通知する(&T)";
            this.checkEnableAlart.UseVisualStyleBackColor = true;
            // 
            // labelAlartTime
            // 
            this.labelAlartTime.AutoSize = true;
            this.labelAlartTime.Location = new System.Drawing.Point(9, 99);
            this.labelAlartTime.Name = "labelAlartTime";
            this.labelAlartTime.TabIndex = 5;
            this.labelAlartTime.Text = "通知の表示時間 (秒)(&S):";
            // 
            // numericAlartTime
            // 
            this.numericAlartTime.Location = new System.Drawing.Point(150, 97);
            this.numericAlartTime.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
            this.numericAlartTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericAlartTime.Name = "numericAlartTime";
            this.numericAlartTime.Size = new System.Drawing.Size(60, 19);
            this.numericAlartTime.TabIndex = 6;
            this.numericAlartTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // checkAutoRun
            // 
            this.checkAutoRun.AutoSize = true;
            this.checkAutoRun.Location = new System.Drawing.Point(14, 356);
            this.checkAutoRun.Name = "checkAutoRun";
            this.checkAutoRun.TabIndex = 2;
            this.checkAutoRun.Text = "Windows の起動時に実行する(&B)";
            this.checkAutoRun.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(242, 385);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(90, 23);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(338, 385);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(90, 23);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // FormOption
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(440, 420);
            this.Controls.Add(this.groupAccount);
            this.Controls.Add(this.groupTicketUpdate);
            this.Controls.Add(this.checkAutoRun);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormOption";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TaskTrayTrac の設定";
            ((System.ComponentModel.ISupportInitialize)(this.numericInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericAlartTime)).EndInit();
            this.groupAccount.ResumeLayout(false);
            this.groupAccount.PerformLayout();
            this.groupTicketUpdate.ResumeLayout(false);
            this.groupTicketUpdate.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupAccount;
        private System.Windows.Forms.ListBox listAccount;
        private System.Windows.Forms.Label labelProjectName;
        private System.Windows.Forms.TextBox textProjectName;
        private System.Windows.Forms.Label labelUrl;
        private System.Windows.Forms.TextBox textUrl;
        private System.Windows.Forms.Label labelUserName;
        private System.Windows.Forms.TextBox textUserName;
        private System.Windows.Forms.Label labelPassword;
        private System.Windows.Forms.TextBox textPassword;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.Button buttonChange;
        private System.Windows.Forms.Button buttonRemove;
        private System.Windows.Forms.GroupBox groupTicketUpdate;
        private System.Windows.Forms.Label labelInterval;
        private System.Windows.Forms.NumericUpDown numericInterval;
        private System.Windows.Forms.Label labelQuery;
        private System.Windows.Forms.TextBox textQuery;
        private System.Windows.Forms.CheckBox checkEnableAlart;
        private System.Windows.Forms.Label labelAlartTime;
        private System.Windows.Forms.NumericUpDown numericAlartTime;
        private System.Windows.Forms.CheckBox checkAutoRun;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
