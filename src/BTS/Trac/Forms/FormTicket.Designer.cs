namespace BTS.Trac.Forms
{
    partial class FormTicket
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
            this.labelSummary = new System.Windows.Forms.Label();
            this.textSummary = new System.Windows.Forms.TextBox();
            this.labelDescription = new System.Windows.Forms.Label();
            this.textDescription = new System.Windows.Forms.TextBox();
            this.labelType = new System.Windows.Forms.Label();
            this.textType = new System.Windows.Forms.TextBox();
            this.labelPriority = new System.Windows.Forms.Label();
            this.textPriority = new System.Windows.Forms.TextBox();
            this.labelComponent = new System.Windows.Forms.Label();
            this.textComponent = new System.Windows.Forms.TextBox();
            this.labelMilestone = new System.Windows.Forms.Label();
            this.textMilestone = new System.Windows.Forms.TextBox();
            this.labelVersion = new System.Windows.Forms.Label();
            this.textVersion = new System.Windows.Forms.TextBox();
            this.labelKeywords = new System.Windows.Forms.Label();
            this.textKeywords = new System.Windows.Forms.TextBox();
            this.labelOwner = new System.Windows.Forms.Label();
            this.textOwner = new System.Windows.Forms.TextBox();
            this.labelCc = new System.Windows.Forms.Label();
            this.textCc = new System.Windows.Forms.TextBox();
            this.labelStatus = new System.Windows.Forms.Label();
            this.textStatus = new System.Windows.Forms.TextBox();
            this.labelResolution = new System.Windows.Forms.Label();
            this.textResolution = new System.Windows.Forms.TextBox();
            this.labelComment = new System.Windows.Forms.Label();
            this.textComment = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelSummary
            // 
            this.labelSummary.AutoSize = true;
            this.labelSummary.Location = new System.Drawing.Point(12, 15);
            this.labelSummary.Name = "labelSummary";
            this.labelSummary.TabIndex = 0;
            this.labelSummary.Text = "概要(&S):";
            // 
            // textSummary
            // 
            this.textSummary.Location = new System.Drawing.Point(107, 12);
            this.textSummary.Name = "textSummary";
            this.textSummary.Size = new System.Drawing.Size(440, 19);
            this.textSummary.TabIndex = 1;
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSize = true;
            this.labelDescription.Location = new System.Drawing.Point(12, 40);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.TabIndex = 2;
            this.labelDescription.Text = "説明(&D):";
            // 
            // textDescription
            // 
            this.textDescription.AcceptsReturn = true;
            this.textDescription.Location = new System.Drawing.Point(107, 37);
            this.textDescription.Multiline = true;
            this.textDescription.Name = "textDescription";
            this.textDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textDescription.Size = new System.Drawing.Size(440, 120);
            this.textDescription.TabIndex = 3;
            // 
            // labelType
            // 
            this.labelType.AutoSize = true;
            this.labelType.Location = new System.Drawing.Point(12, 166);
            this.labelType.Name = "labelType";
            this.labelType.TabIndex = 4;
            this.labelType.Text = "分類(&T):";
            // 
            // textType
            // 
            this.textType.Location = new System.Drawing.Point(107, 163);
            this.textType.Name = "textType";
            this.textType.Size = new System.Drawing.Size(160, 19);
            this.textType.TabIndex = 5;
            // 
            // labelPriority
            // 
            this.labelPriority.AutoSize = true;
            this.labelPriority.Location = new System.Drawing.Point(12, 191);
            this.labelPriority.Name = "labelPriority";
            this.labelPriority.TabIndex = 6;
            this.labelPriority.Text = "優先度(&P):";
            // 
            // textPriority
            // 
            this.textPriority.Location = new System.Drawing.Point(107, 188);
            this.textPriority.Name = "textPriority";
            this.textPriority.Size = new System.Drawing.Size(160, 19);
            this.textPriority.TabIndex = 7;
            // 
            // labelComponent
            // 
            this.labelComponent.AutoSize = true;
            this.labelComponent.Location = new System.Drawing.Point(12, 216);
            this.labelComponent.Name = "labelComponent";
            this.labelComponent.TabIndex = 8;
            this.labelComponent.Text = "コンポーネント:";
            // 
            // textComponent
            // 
            this.textComponent.Location = new System.Drawing.Point(107, 213);
            this.textComponent.Name = "textComponent";
            this.textComponent.Size = new System.Drawing.Size(160, 19);
            this.textComponent.TabIndex = 9;
            // 
            // labelMilestone
            // 
            this.labelMilestone.AutoSize = true;
            this.labelMilestone.Location = new System.Drawing.Point(12, 241);
            this.labelMilestone.Name = "labelMilestone";
            this.labelMilestone.TabIndex = 10;
            this.labelMilestone.Text = "マイルストーン:";
            // 
            // textMilestone
            // 
            this.textMilestone.Location = new System.Drawing.Point(107, 238);
            this.textMilestone.Name = "textMilestone";
            this.textMilestone.Size = new System.Drawing.Size(160, 19);
            this.textMilestone.TabIndex = 11;
            // 
            // labelVersion
            // 
            this.labelVersion.AutoSize = true;
            this.labelVersion.Location = new System.Drawing.Point(12, 266);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.TabIndex = 12;
            this.labelVersion.Text = "バージョン:";
            // 
            // textVersion
            // 
            this.textVersion.Location = new System.Drawing.Point(107, 263);
            this.textVersion.Name = "textVersion";
            this.textVersion.Size = new System.Drawing.Size(160, 19);
            this.textVersion.TabIndex = 13;
            // 
            // labelKeywords
            // 
            this.labelKeywords.AutoSize = true;
            this.labelKeywords.Location = new System.Drawing.Point(285, 166);
            this.labelKeywords.Name = "labelKeywords";
            this.labelKeywords.TabIndex = 14;
            this.labelKeywords.Text = "キーワード(&K):";
            // 
            // textKeywords
            // 
            this.textKeywords.Location = new System.Drawing.Point(380, 163);
            this.textKeywords.Name = "textKeywords";
            this.textKeywords.Size = new System.Drawing.Size(160, 19);
            this.textKeywords.TabIndex = 15;
            // 
            // labelOwner
            // 
            this.labelOwner.AutoSize = true;
            this.labelOwner.Location = new System.Drawing.Point(285, 191);
            this.labelOwner.Name = "labelOwner";
            this.labelOwner.TabIndex = 16;
            this.labelOwner.Text = "担当者(&O):";
            // 
            // textOwner
            // 
            this.textOwner.Location = new System.Drawing.Point(380, 188);
            this.textOwner.Name = "textOwner";
            this.textOwner.Size = new System.Drawing.Size(160, 19);
            this.textOwner.TabIndex = 17;
            // 
            // labelCc
            // 
            this.labelCc.AutoSize = true;
            this.labelCc.Location = new System.Drawing.Point(285, 216);
            this.labelCc.Name = "labelCc";
            this.labelCc.TabIndex = 18;
            this.labelCc.Text = "関係者(&C):";
            // 
            // textCc
            // 
            this.textCc.Location = new System.Drawing.Point(380, 213);
            this.textCc.Name = "textCc";
            this.textCc.Size = new System.Drawing.Size(160, 19);
            this.textCc.TabIndex = 19;
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.Location = new System.Drawing.Point(285, 241);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.TabIndex = 20;
            this.labelStatus.Text = "ステータス:";
            // 
            // textStatus
            // 
            this.textStatus.Location = new System.Drawing.Point(380, 238);
            this.textStatus.Name = "textStatus";
            this.textStatus.Size = new System.Drawing.Size(160, 19);
            this.textStatus.TabIndex = 21;
            // 
            // labelResolution
            // 
            this.labelResolution.AutoSize = true;
            this.labelResolution.Location = new System.Drawing.Point(285, 266);
            this.labelResolution.Name = "labelResolution";
            this.labelResolution.TabIndex = 22;
            this.labelResolution.Text = "解決方法:";
            // 
            // textResolution
            // 
            this.textResolution.Location = new System.Drawing.Point(380, 263);
            this.textResolution.Name = "textResolution";
            this.textResolution.Size = new System.Drawing.Size(160, 19);
            this.textResolution.TabIndex = 23;
            // 
            // labelComment
            // 
            this.labelComment.AutoSize = true;
            this.labelComment.Location = new System.Drawing.Point(12, 291);
            this.labelComment.Name = "labelComment";
            this.labelComment.TabIndex = 24;
            this.labelComment.Text = "コメント(&M):";
            // 
            // textComment
            // 
            this.textComment.AcceptsReturn = true;
            this.textComment.Location = new System.Drawing.Point(107, 288);
            this.textComment.Multiline = true;
            this.textComment.Name = "textComment";
            this.textComment.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textComment.Size = new System.Drawing.Size(440, 80);
            this.textComment.TabIndex = 25;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(362, 377);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(90, 23);
            this.buttonOK.TabIndex = 26;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(458, 377);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(90, 23);
            this.buttonCancel.TabIndex = 27;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // FormTicket
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(560, 412);
            this.Controls.Add(this.labelSummary);
            this.Controls.Add(this.textSummary);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.textDescription);
            this.Controls.Add(this.labelType);
            this.Controls.Add(this.textType);
            this.Controls.Add(this.labelPriority);
            this.Controls.Add(this.textPriority);
            this.Controls.Add(this.labelComponent);
            this.Controls.Add(this.textComponent);
            this.Controls.Add(this.labelMilestone);
            this.Controls.Add(this.textMilestone);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.textVersion);
            this.Controls.Add(this.labelKeywords);
            this.Controls.Add(this.textKeywords);
            this.Controls.Add(this.labelOwner);
            this.Controls.Add(this.textOwner);
            this.Controls.Add(this.labelCc);
            this.Controls.Add(this.textCc);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.textStatus);
            this.Controls.Add(this.labelResolution);
            this.Controls.Add(this.textResolution);
            this.Controls.Add(this.labelComment);
            this.Controls.Add(this.textComment);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormTicket";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "チケット";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelSummary;
        private System.Windows.Forms.TextBox textSummary;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.TextBox textDescription;
        private System.Windows.Forms.Label labelType;
        private System.Windows.Forms.TextBox textType;
        private System.Windows.Forms.Label labelPriority;
        private System.Windows.Forms.TextBox textPriority;
        private System.Windows.Forms.Label labelComponent;
        private System.Windows.Forms.TextBox textComponent;
        private System.Windows.Forms.Label labelMilestone;
        private System.Windows.Forms.TextBox textMilestone;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.TextBox textVersion;
        private System.Windows.Forms.Label labelKeywords;
        private System.Windows.Forms.TextBox textKeywords;
        private System.Windows.Forms.Label labelOwner;
        private System.Windows.Forms.TextBox textOwner;
        private System.Windows.Forms.Label labelCc;
        private System.Windows.Forms.TextBox textCc;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.TextBox textStatus;
        private System.Windows.Forms.Label labelResolution;
        private System.Windows.Forms.TextBox textResolution;
        private System.Windows.Forms.Label labelComment;
        private System.Windows.Forms.TextBox textComment;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
