namespace UserAdministrator2
{
    partial class UserAdministratorMainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.saveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restoreMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.undoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.newUserMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newFunctionGroupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newDataAccessGroupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mainSplitContainer = new System.Windows.Forms.SplitContainer();
            this.usersSplitContainer = new System.Windows.Forms.SplitContainer();
            this.usersHeader = new UserAdministrator2.ListBoxHeaderControl();
            this.groupsSplitContainer = new System.Windows.Forms.SplitContainer();
            this.functionGroupsHeader = new UserAdministrator2.ListBoxHeaderControl();
            this.dataAccessGroupsHeader = new UserAdministrator2.HeaderControl();
            this.dataAccessGroupTree = new System.Windows.Forms.TreeView();
            this.viewPanel = new System.Windows.Forms.Panel();
            this.viewTitleLabel = new System.Windows.Forms.Label();
            this.menuStrip.SuspendLayout();
            this.mainSplitContainer.Panel1.SuspendLayout();
            this.mainSplitContainer.Panel2.SuspendLayout();
            this.mainSplitContainer.SuspendLayout();
            this.usersSplitContainer.Panel1.SuspendLayout();
            this.usersSplitContainer.Panel2.SuspendLayout();
            this.usersSplitContainer.SuspendLayout();
            this.groupsSplitContainer.Panel1.SuspendLayout();
            this.groupsSplitContainer.Panel2.SuspendLayout();
            this.groupsSplitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenu,
            this.editMenu});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(984, 24);
            this.menuStrip.TabIndex = 0;
            // 
            // fileMenu
            // 
            this.fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveMenuItem,
            this.restoreMenuItem,
            this.settingsMenuItem});
            this.fileMenu.Name = "fileMenu";
            this.fileMenu.Text = "File";
            // 
            // saveMenuItem
            // 
            this.saveMenuItem.Name = "saveMenuItem";
            this.saveMenuItem.Text = "Save";
            this.saveMenuItem.Click += new System.EventHandler(this.saveMenuItem_Click);
            // 
            // restoreMenuItem
            // 
            this.restoreMenuItem.Name = "restoreMenuItem";
            this.restoreMenuItem.Text = "Restore...";
            this.restoreMenuItem.Click += new System.EventHandler(this.restoreMenuItem_Click);
            // 
            // settingsMenuItem
            // 
            this.settingsMenuItem.Name = "settingsMenuItem";
            this.settingsMenuItem.Text = "Settings";
            this.settingsMenuItem.Click += new System.EventHandler(this.settingsMenuItem_Click);
            // 
            // editMenu
            // 
            this.editMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undoMenuItem,
            this.deleteMenuItem,
            this.editSeparator,
            this.newUserMenuItem,
            this.newFunctionGroupMenuItem,
            this.newDataAccessGroupMenuItem});
            this.editMenu.Name = "editMenu";
            this.editMenu.Text = "Edit";
            this.editMenu.DropDownOpening += new System.EventHandler(this.editMenu_DropDownOpening);
            // 
            // undoMenuItem
            // 
            this.undoMenuItem.Name = "undoMenuItem";
            this.undoMenuItem.Text = "Undo";
            this.undoMenuItem.Click += new System.EventHandler(this.undoMenuItem_Click);
            // 
            // deleteMenuItem
            // 
            this.deleteMenuItem.Name = "deleteMenuItem";
            this.deleteMenuItem.Text = "Delete";
            this.deleteMenuItem.Click += new System.EventHandler(this.deleteMenuItem_Click);
            // 
            // newUserMenuItem
            // 
            this.newUserMenuItem.Name = "newUserMenuItem";
            this.newUserMenuItem.Text = "New user";
            this.newUserMenuItem.Click += new System.EventHandler(this.newUserMenuItem_Click);
            // 
            // newFunctionGroupMenuItem
            // 
            this.newFunctionGroupMenuItem.Name = "newFunctionGroupMenuItem";
            this.newFunctionGroupMenuItem.Text = "New function group";
            this.newFunctionGroupMenuItem.Click += new System.EventHandler(this.newFunctionGroupMenuItem_Click);
            // 
            // newDataAccessGroupMenuItem
            // 
            this.newDataAccessGroupMenuItem.Name = "newDataAccessGroupMenuItem";
            this.newDataAccessGroupMenuItem.Text = "New data access group";
            this.newDataAccessGroupMenuItem.Click += new System.EventHandler(this.newDataAccessGroupMenuItem_Click);
            // 
            // mainSplitContainer
            // 
            this.mainSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainSplitContainer.Location = new System.Drawing.Point(0, 24);
            this.mainSplitContainer.Name = "mainSplitContainer";
            this.mainSplitContainer.Panel1.Controls.Add(this.usersSplitContainer);
            this.mainSplitContainer.Panel2.Controls.Add(this.viewPanel);
            this.mainSplitContainer.Panel2.Controls.Add(this.viewTitleLabel);
            this.mainSplitContainer.Size = new System.Drawing.Size(984, 637);
            this.mainSplitContainer.SplitterDistance = 300;
            this.mainSplitContainer.TabIndex = 1;
            // 
            // usersSplitContainer
            // 
            this.usersSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.usersSplitContainer.Name = "usersSplitContainer";
            this.usersSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.usersSplitContainer.Panel1.Controls.Add(this.usersHeader);
            this.usersSplitContainer.Panel2.Controls.Add(this.groupsSplitContainer);
            this.usersSplitContainer.Size = new System.Drawing.Size(300, 637);
            this.usersSplitContainer.SplitterDistance = 210;
            this.usersSplitContainer.TabIndex = 0;
            // 
            // usersHeader
            // 
            this.usersHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.usersHeader.Name = "usersHeader";
            this.usersHeader.TabIndex = 0;
            // 
            // groupsSplitContainer
            // 
            this.groupsSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupsSplitContainer.Name = "groupsSplitContainer";
            this.groupsSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.groupsSplitContainer.Panel1.Controls.Add(this.functionGroupsHeader);
            this.groupsSplitContainer.Panel2.Controls.Add(this.dataAccessGroupsHeader);
            this.groupsSplitContainer.Size = new System.Drawing.Size(300, 423);
            this.groupsSplitContainer.SplitterDistance = 200;
            this.groupsSplitContainer.TabIndex = 0;
            // 
            // functionGroupsHeader
            // 
            this.functionGroupsHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.functionGroupsHeader.Name = "functionGroupsHeader";
            this.functionGroupsHeader.TabIndex = 0;
            // 
            // dataAccessGroupsHeader
            // 
            this.dataAccessGroupsHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataAccessGroupsHeader.Name = "dataAccessGroupsHeader";
            this.dataAccessGroupsHeader.TabIndex = 0;
            // 
            // dataAccessGroupTree
            // 
            this.dataAccessGroupTree.AllowDrop = true;
            this.dataAccessGroupTree.HideSelection = false;
            this.dataAccessGroupTree.LabelEdit = true;
            this.dataAccessGroupTree.Name = "dataAccessGroupTree";
            this.dataAccessGroupTree.TabIndex = 0;
            this.dataAccessGroupTree.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.dataAccessGroupTree_AfterLabelEdit);
            this.dataAccessGroupTree.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.dataAccessGroupTree_ItemDrag);
            this.dataAccessGroupTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.dataAccessGroupTree_AfterSelect);
            this.dataAccessGroupTree.DragDrop += new System.Windows.Forms.DragEventHandler(this.dataAccessGroupTree_DragDrop);
            this.dataAccessGroupTree.DragOver += new System.Windows.Forms.DragEventHandler(this.dataAccessGroupTree_DragOver);
            this.dataAccessGroupTree.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataAccessGroupTree_MouseDown);
            this.dataAccessGroupTree.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dataAccessGroupTree_MouseUp);
            // 
            // viewPanel
            // 
            this.viewPanel.AutoScroll = true;
            this.viewPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewPanel.Name = "viewPanel";
            this.viewPanel.TabIndex = 1;
            // 
            // viewTitleLabel
            // 
            this.viewTitleLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.viewTitleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.viewTitleLabel.Name = "viewTitleLabel";
            this.viewTitleLabel.Padding = new System.Windows.Forms.Padding(6, 6, 0, 0);
            this.viewTitleLabel.Size = new System.Drawing.Size(680, 28);
            this.viewTitleLabel.TabIndex = 0;
            // 
            // UserAdministratorMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 661);
            this.Controls.Add(this.mainSplitContainer);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "UserAdministratorMainForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.UserAdministratorMainForm_FormClosed);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.mainSplitContainer.Panel1.ResumeLayout(false);
            this.mainSplitContainer.Panel2.ResumeLayout(false);
            this.mainSplitContainer.ResumeLayout(false);
            this.usersSplitContainer.Panel1.ResumeLayout(false);
            this.usersSplitContainer.Panel2.ResumeLayout(false);
            this.usersSplitContainer.ResumeLayout(false);
            this.groupsSplitContainer.Panel1.ResumeLayout(false);
            this.groupsSplitContainer.Panel2.ResumeLayout(false);
            this.groupsSplitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileMenu;
        private System.Windows.Forms.ToolStripMenuItem saveMenuItem;
        private System.Windows.Forms.ToolStripMenuItem restoreMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editMenu;
        private System.Windows.Forms.ToolStripMenuItem undoMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteMenuItem;
        private System.Windows.Forms.ToolStripSeparator editSeparator;
        private System.Windows.Forms.ToolStripMenuItem newUserMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newFunctionGroupMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newDataAccessGroupMenuItem;
        private System.Windows.Forms.SplitContainer mainSplitContainer;
        private System.Windows.Forms.SplitContainer usersSplitContainer;
        private System.Windows.Forms.SplitContainer groupsSplitContainer;
        private ListBoxHeaderControl usersHeader;
        private ListBoxHeaderControl functionGroupsHeader;
        private HeaderControl dataAccessGroupsHeader;
        private System.Windows.Forms.TreeView dataAccessGroupTree;
        private System.Windows.Forms.Panel viewPanel;
        private System.Windows.Forms.Label viewTitleLabel;
    }
}
