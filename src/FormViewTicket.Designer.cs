namespace TaskTrayTrac
{
    partial class FormViewTicket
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormViewTicket));
            this.rightClickMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.RightClickMenu_Edit = new System.Windows.Forms.ToolStripMenuItem();
            this.RightClickMenu_TracSite = new System.Windows.Forms.ToolStripMenuItem();
            this.RightClickMenu_Update = new System.Windows.Forms.ToolStripMenuItem();
            this.RightClickMenu_Create = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonUpdate = new System.Windows.Forms.Button();
            this.buttonEdit = new System.Windows.Forms.Button();
            this.buttonCreate = new System.Windows.Forms.Button();
            this.tabTicketView = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.listTicket = new BTS.Trac.Forms.TicketListView();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.listMyTicket = new BTS.Trac.Forms.TicketListView();
            this.rightClickMenu.SuspendLayout();
            this.tabTicketView.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // rightClickMenu
            // 
            this.rightClickMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.RightClickMenu_Edit,
            this.RightClickMenu_TracSite,
            this.RightClickMenu_Update,
            this.RightClickMenu_Create});
            this.rightClickMenu.Name = "rightClickMenu";
            this.rightClickMenu.ShowImageMargin = false;
            this.rightClickMenu.Size = new System.Drawing.Size(186, 92);
            this.rightClickMenu.Opening += new System.ComponentModel.CancelEventHandler(this.rightClickMenu_Opening);
            // 
            // RightClickMenu_Edit
            // 
            this.RightClickMenu_Edit.Name = "RightClickMenu_Edit";
            this.RightClickMenu_Edit.Size = new System.Drawing.Size(185, 22);
            this.RightClickMenu_Edit.Text = "編集(&E) ...";
            this.RightClickMenu_Edit.Click += new System.EventHandler(this.RightClickMenu_Edit_Click);
            // 
            // RightClickMenu_TracSite
            // 
            this.RightClickMenu_TracSite.Name = "RightClickMenu_TracSite";
            this.RightClickMenu_TracSite.Size = new System.Drawing.Size(185, 22);
            this.RightClickMenu_TracSite.Text = "Trac のページへ移動(&T) ...";
            this.RightClickMenu_TracSite.Click += new System.EventHandler(this.RightClickMenu_TracSite_Click);
            // 
            // RightClickMenu_Update
            // 
            this.RightClickMenu_Update.Name = "RightClickMenu_Update";
            this.RightClickMenu_Update.Size = new System.Drawing.Size(185, 22);
            this.RightClickMenu_Update.Text = "更新(&U) ...";
            this.RightClickMenu_Update.Click += new System.EventHandler(this.RightClickMenu_Update_Click);
            // 
            // RightClickMenu_Create
            // 
            this.RightClickMenu_Create.Name = "RightClickMenu_Create";
            this.RightClickMenu_Create.Size = new System.Drawing.Size(185, 22);
            this.RightClickMenu_Create.Text = "作成(&C) ...";
            this.RightClickMenu_Create.Click += new System.EventHandler(this.RightClickMenu_Create_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(590, 281);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(90, 23);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Text = "閉じる(&X)";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDelete.Location = new System.Drawing.Point(137, 281);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(159, 23);
            this.buttonDelete.TabIndex = 1;
            this.buttonDelete.Text = "チェックされた項目を削除(&D)";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonUpdate
            // 
            this.buttonUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonUpdate.Location = new System.Drawing.Point(494, 281);
            this.buttonUpdate.Name = "buttonUpdate";
            this.buttonUpdate.Size = new System.Drawing.Size(90, 23);
            this.buttonUpdate.TabIndex = 2;
            this.buttonUpdate.Text = "更新(&U)";
            this.buttonUpdate.UseVisualStyleBackColor = true;
            this.buttonUpdate.Click += new System.EventHandler(this.buttonUpdate_Click);
            // 
            // buttonEdit
            // 
            this.buttonEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonEdit.Location = new System.Drawing.Point(398, 281);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new System.Drawing.Size(90, 23);
            this.buttonEdit.TabIndex = 3;
            this.buttonEdit.Text = "編集(&E)";
            this.buttonEdit.UseVisualStyleBackColor = true;
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            // 
            // buttonCreate
            // 
            this.buttonCreate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCreate.Location = new System.Drawing.Point(302, 281);
            this.buttonCreate.Name = "buttonCreate";
            this.buttonCreate.Size = new System.Drawing.Size(90, 23);
            this.buttonCreate.TabIndex = 4;
            this.buttonCreate.Text = "作成(&C)";
            this.buttonCreate.UseVisualStyleBackColor = true;
            this.buttonCreate.Click += new System.EventHandler(this.buttonCreate_Click);
            // 
            // tabTicketView
            // 
            this.tabTicketView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabTicketView.Controls.Add(this.tabPage1);
            this.tabTicketView.Controls.Add(this.tabPage2);
            this.tabTicketView.Location = new System.Drawing.Point(12, 12);
            this.tabTicketView.Name = "tabTicketView";
            this.tabTicketView.SelectedIndex = 0;
            this.tabTicketView.Size = new System.Drawing.Size(668, 263);
            this.tabTicketView.TabIndex = 5;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.listTicket);
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(660, 238);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "指定されたクエリのチケット";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // listTicket
            // 
            this.listTicket.CheckBoxes = true;
            this.listTicket.ContextMenuStrip = this.rightClickMenu;
            this.listTicket.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listTicket.FullRowSelect = true;
            this.listTicket.HideSelection = false;
            this.listTicket.Location = new System.Drawing.Point(3, 3);
            this.listTicket.MultiSelect = false;
            this.listTicket.Name = "listTicket";
            this.listTicket.Size = new System.Drawing.Size(654, 232);
            this.listTicket.TabIndex = 0;
            this.listTicket.UseCompatibleStateImageBehavior = false;
            this.listTicket.View = System.Windows.Forms.View.Details;
            this.listTicket.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listTicket_MouseDoubleClick);
            this.listTicket.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listTicket_ColumnClick);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.listMyTicket);
            this.tabPage2.Location = new System.Drawing.Point(4, 21);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(660, 238);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "自分が担当のチケット";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // listMyTicket
            // 
            this.listMyTicket.CheckBoxes = true;
            this.listMyTicket.ContextMenuStrip = this.rightClickMenu;
            this.listMyTicket.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listMyTicket.FullRowSelect = true;
            this.listMyTicket.HideSelection = false;
            this.listMyTicket.Location = new System.Drawing.Point(3, 3);
            this.listMyTicket.MultiSelect = false;
            this.listMyTicket.Name = "listMyTicket";
            this.listMyTicket.Size = new System.Drawing.Size(654, 232);
            this.listMyTicket.TabIndex = 1;
            this.listMyTicket.UseCompatibleStateImageBehavior = false;
            this.listMyTicket.View = System.Windows.Forms.View.Details;
            this.listMyTicket.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listTicket_MouseDoubleClick);
            this.listMyTicket.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listTicket_ColumnClick);
            // 
            // FormViewTicket
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(692, 316);
            this.Controls.Add(this.tabTicketView);
            this.Controls.Add(this.buttonCreate);
            this.Controls.Add(this.buttonEdit);
            this.Controls.Add(this.buttonUpdate);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonClose);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormViewTicket";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "チケットの一覧";
            this.Load += new System.EventHandler(this.FormViewTicket_Load);
            this.VisibleChanged += new System.EventHandler(this.FormViewTicket_VisibleChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormViewTicket_FormClosing);
            this.rightClickMenu.ResumeLayout(false);
            this.tabTicketView.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private BTS.Trac.Forms.TicketListView listTicket;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.Button buttonUpdate;
        private System.Windows.Forms.Button buttonEdit;
        private System.Windows.Forms.Button buttonCreate;
        private System.Windows.Forms.ContextMenuStrip rightClickMenu;
        private System.Windows.Forms.ToolStripMenuItem RightClickMenu_Edit;
        private System.Windows.Forms.ToolStripMenuItem RightClickMenu_TracSite;
        private System.Windows.Forms.ToolStripMenuItem RightClickMenu_Update;
        private System.Windows.Forms.ToolStripMenuItem RightClickMenu_Create;
        private System.Windows.Forms.TabControl tabTicketView;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private BTS.Trac.Forms.TicketListView listMyTicket;
    }
}
