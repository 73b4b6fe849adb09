namespace UserAdministrator2
{
    partial class UserView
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.nameLabel = new System.Windows.Forms.Label();
            this.userNameTextBox = new System.Windows.Forms.TextBox();
            this.dataAccessRightslabel = new System.Windows.Forms.Label();
            this.functionRightGroups = new System.Windows.Forms.ListBox();
            this.functionGroupContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addFunctionRightGroup = new System.Windows.Forms.Button();
            this.removeFunctionRightGroup = new System.Windows.Forms.Button();
            this.userDataAccessGroup = new System.Windows.Forms.ListBox();
            this.passwordLabel = new System.Windows.Forms.Label();
            this.passwordTextBox = new System.Windows.Forms.TextBox();
            this.selectDataAccessGroupButton = new System.Windows.Forms.Button();
            this.administratorCheckBox = new System.Windows.Forms.CheckBox();
            this.userDataAccessGroupsTree = new System.Windows.Forms.TreeView();
            this.readOnlyAccessRightsLabel = new System.Windows.Forms.Label();
            this.readOnlyDAGListBox = new System.Windows.Forms.ListBox();
            this.addReadOnlyDAGButton = new System.Windows.Forms.Button();
            this.removeReadOnlyDAGButton = new System.Windows.Forms.Button();
            this.functionRightGroupBox = new System.Windows.Forms.GroupBox();
            this.dataAccessGroupBox = new System.Windows.Forms.GroupBox();
            this.effectiveRightsLabel = new System.Windows.Forms.Label();
            this.functionGroupContextMenu.SuspendLayout();
            this.functionRightGroupBox.SuspendLayout();
            this.dataAccessGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new System.Drawing.Point(3, 6);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(38, 13);
            this.nameLabel.TabIndex = 0;
            this.nameLabel.Text = "Name:";
            // 
            // userNameTextBox
            // 
            this.userNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.userNameTextBox.BackColor = System.Drawing.Color.Gray;
            this.userNameTextBox.Location = new System.Drawing.Point(150, 3);
            this.userNameTextBox.Name = "userNameTextBox";
            this.userNameTextBox.Size = new System.Drawing.Size(151, 20);
            this.userNameTextBox.TabIndex = 1;
            this.userNameTextBox.Leave += new System.EventHandler(this.userNameTextBox_Leave);
            this.userNameTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.userNameTextBox_KeyPress);
            // 
            // dataAccessRightslabel
            // 
            this.dataAccessRightslabel.AutoSize = true;
            this.dataAccessRightslabel.Location = new System.Drawing.Point(3, 117);
            this.dataAccessRightslabel.Name = "dataAccessRightslabel";
            this.dataAccessRightslabel.Size = new System.Drawing.Size(98, 13);
            this.dataAccessRightslabel.TabIndex = 3;
            this.dataAccessRightslabel.Text = "Data access rights:";
            // 
            // functionRightGroups
            // 
            this.functionRightGroups.AllowDrop = true;
            this.functionRightGroups.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.functionRightGroups.BackColor = System.Drawing.Color.Gray;
            this.functionRightGroups.ContextMenuStrip = this.functionGroupContextMenu;
            this.functionRightGroups.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.functionRightGroups.FormattingEnabled = true;
            this.functionRightGroups.IntegralHeight = false;
            this.functionRightGroups.Location = new System.Drawing.Point(6, 19);
            this.functionRightGroups.Name = "functionRightGroups";
            this.functionRightGroups.Size = new System.Drawing.Size(260, 74);
            this.functionRightGroups.TabIndex = 6;
            this.functionRightGroups.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.functionRightGroups_DrawItem);
            this.functionRightGroups.DragOver += new System.Windows.Forms.DragEventHandler(this.functionRightGroups_DragOver);
            this.functionRightGroups.DragDrop += new System.Windows.Forms.DragEventHandler(this.functionRightGroups_DragDrop);
            this.functionRightGroups.MouseDown += new System.Windows.Forms.MouseEventHandler(this.functionRightGroups_MouseDown);
            // 
            // functionGroupContextMenu
            // 
            this.functionGroupContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToolStripMenuItem,
            this.removeToolStripMenuItem});
            this.functionGroupContextMenu.Name = "functionGroupContextMenu";
            this.functionGroupContextMenu.Size = new System.Drawing.Size(118, 48);
            this.functionGroupContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.functionGroupContextMenu_Opening);
            // 
            // addToolStripMenuItem
            // 
            this.addToolStripMenuItem.Image = global::UserAdministrator2.Properties.Resources.AddFunctionGroup;
            this.addToolStripMenuItem.Name = "addToolStripMenuItem";
            this.addToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.addToolStripMenuItem.Text = "Add";
            this.addToolStripMenuItem.Click += new System.EventHandler(this.addToolStripMenuItem_Click);
            // 
            // removeToolStripMenuItem
            // 
            this.removeToolStripMenuItem.Image = global::UserAdministrator2.Properties.Resources.Delete;
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.removeToolStripMenuItem.Text = "Remove";
            this.removeToolStripMenuItem.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
            // 
            // addFunctionRightGroup
            // 
            this.addFunctionRightGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.addFunctionRightGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.addFunctionRightGroup.Location = new System.Drawing.Point(272, 19);
            this.addFunctionRightGroup.Name = "addFunctionRightGroup";
            this.addFunctionRightGroup.Size = new System.Drawing.Size(17, 17);
            this.addFunctionRightGroup.TabIndex = 7;
            this.addFunctionRightGroup.Text = "+";
            this.addFunctionRightGroup.UseVisualStyleBackColor = true;
            this.addFunctionRightGroup.Click += new System.EventHandler(this.addFunctionRightGroup_Click);
            // 
            // removeFunctionRightGroup
            // 
            this.removeFunctionRightGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.removeFunctionRightGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.removeFunctionRightGroup.Location = new System.Drawing.Point(272, 42);
            this.removeFunctionRightGroup.Name = "removeFunctionRightGroup";
            this.removeFunctionRightGroup.Size = new System.Drawing.Size(17, 17);
            this.removeFunctionRightGroup.TabIndex = 8;
            this.removeFunctionRightGroup.Text = "-";
            this.removeFunctionRightGroup.UseVisualStyleBackColor = true;
            this.removeFunctionRightGroup.Click += new System.EventHandler(this.removeFunctionRightGroup_Click);
            // 
            // userDataAccessGroup
            // 
            this.userDataAccessGroup.AllowDrop = true;
            this.userDataAccessGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.userDataAccessGroup.BackColor = System.Drawing.Color.Gray;
            this.userDataAccessGroup.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.userDataAccessGroup.FormattingEnabled = true;
            this.userDataAccessGroup.Location = new System.Drawing.Point(6, 19);
            this.userDataAccessGroup.Name = "userDataAccessGroup";
            this.userDataAccessGroup.Size = new System.Drawing.Size(260, 17);
            this.userDataAccessGroup.TabIndex = 9;
            this.userDataAccessGroup.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.userDataAccessGroup_DrawItem);
            this.userDataAccessGroup.DragOver += new System.Windows.Forms.DragEventHandler(this.userDataAccessGroup_DragOver);
            this.userDataAccessGroup.DragDrop += new System.Windows.Forms.DragEventHandler(this.userDataAccessGroup_DragDrop);
            // 
            // passwordLabel
            // 
            this.passwordLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.passwordLabel.AutoSize = true;
            this.passwordLabel.Location = new System.Drawing.Point(3, 485);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Size = new System.Drawing.Size(56, 13);
            this.passwordLabel.TabIndex = 10;
            this.passwordLabel.Text = "Password:";
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.passwordTextBox.BackColor = System.Drawing.Color.Gray;
            this.passwordTextBox.Location = new System.Drawing.Point(150, 482);
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.PasswordChar = '*';
            this.passwordTextBox.Size = new System.Drawing.Size(151, 20);
            this.passwordTextBox.TabIndex = 11;
            this.passwordTextBox.Leave += new System.EventHandler(this.passwordTextBox_Leave);
            this.passwordTextBox.Enter += new System.EventHandler(this.passwordTextBox_Enter);
            // 
            // selectDataAccessGroupButton
            // 
            this.selectDataAccessGroupButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.selectDataAccessGroupButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.selectDataAccessGroupButton.Location = new System.Drawing.Point(272, 19);
            this.selectDataAccessGroupButton.Name = "selectDataAccessGroupButton";
            this.selectDataAccessGroupButton.Size = new System.Drawing.Size(17, 17);
            this.selectDataAccessGroupButton.TabIndex = 12;
            this.selectDataAccessGroupButton.Text = "...";
            this.selectDataAccessGroupButton.UseVisualStyleBackColor = true;
            this.selectDataAccessGroupButton.Click += new System.EventHandler(this.selectDataAccessGroupButton_Click);
            // 
            // administratorCheckBox
            // 
            this.administratorCheckBox.AutoSize = true;
            this.administratorCheckBox.Location = new System.Drawing.Point(6, 42);
            this.administratorCheckBox.Name = "administratorCheckBox";
            this.administratorCheckBox.Size = new System.Drawing.Size(86, 17);
            this.administratorCheckBox.TabIndex = 13;
            this.administratorCheckBox.Text = "Administrator";
            this.administratorCheckBox.UseVisualStyleBackColor = true;
            this.administratorCheckBox.Click += new System.EventHandler(this.administratorCheckBox_Click);
            this.administratorCheckBox.CheckedChanged += new System.EventHandler(this.administratorCheckBox_CheckedChanged);
            // 
            // userDataAccessGroupsTree
            // 
            this.userDataAccessGroupsTree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.userDataAccessGroupsTree.Location = new System.Drawing.Point(6, 183);
            this.userDataAccessGroupsTree.Name = "userDataAccessGroupsTree";
            this.userDataAccessGroupsTree.Size = new System.Drawing.Size(280, 147);
            this.userDataAccessGroupsTree.TabIndex = 14;
            // 
            // readOnlyAccessRightsLabel
            // 
            this.readOnlyAccessRightsLabel.AutoSize = true;
            this.readOnlyAccessRightsLabel.Location = new System.Drawing.Point(6, 62);
            this.readOnlyAccessRightsLabel.Name = "readOnlyAccessRightsLabel";
            this.readOnlyAccessRightsLabel.Size = new System.Drawing.Size(123, 13);
            this.readOnlyAccessRightsLabel.TabIndex = 2;
            this.readOnlyAccessRightsLabel.Text = "Read only access rights:";
            this.readOnlyAccessRightsLabel.Click += new System.EventHandler(this.label1_Click);
            // 
            // readOnlyDAGListBox
            // 
            this.readOnlyDAGListBox.AllowDrop = true;
            this.readOnlyDAGListBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.readOnlyDAGListBox.BackColor = System.Drawing.Color.Gray;
            this.readOnlyDAGListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.readOnlyDAGListBox.FormattingEnabled = true;
            this.readOnlyDAGListBox.IntegralHeight = false;
            this.readOnlyDAGListBox.Location = new System.Drawing.Point(6, 78);
            this.readOnlyDAGListBox.Name = "readOnlyDAGListBox";
            this.readOnlyDAGListBox.Size = new System.Drawing.Size(260, 82);
            this.readOnlyDAGListBox.TabIndex = 6;
            this.readOnlyDAGListBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.userDataAccessGroup_DrawItem);
            this.readOnlyDAGListBox.DragOver += new System.Windows.Forms.DragEventHandler(this.userDataAccessGroup_DragOver);
            this.readOnlyDAGListBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.userReadOnlyDataAccessGroup_DragDrop);
            this.readOnlyDAGListBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.userDataAccessGroup_MouseDown);
            // 
            // addReadOnlyDAGButton
            // 
            this.addReadOnlyDAGButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.addReadOnlyDAGButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.addReadOnlyDAGButton.Location = new System.Drawing.Point(272, 65);
            this.addReadOnlyDAGButton.Name = "addReadOnlyDAGButton";
            this.addReadOnlyDAGButton.Size = new System.Drawing.Size(17, 17);
            this.addReadOnlyDAGButton.TabIndex = 7;
            this.addReadOnlyDAGButton.Text = "+";
            this.addReadOnlyDAGButton.UseVisualStyleBackColor = true;
            this.addReadOnlyDAGButton.Click += new System.EventHandler(this.addReadOnlyDAGGroup_Click);
            // 
            // removeReadOnlyDAGButton
            // 
            this.removeReadOnlyDAGButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.removeReadOnlyDAGButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.removeReadOnlyDAGButton.Location = new System.Drawing.Point(272, 88);
            this.removeReadOnlyDAGButton.Name = "removeReadOnlyDAGButton";
            this.removeReadOnlyDAGButton.Size = new System.Drawing.Size(17, 17);
            this.removeReadOnlyDAGButton.TabIndex = 8;
            this.removeReadOnlyDAGButton.Text = "-";
            this.removeReadOnlyDAGButton.UseVisualStyleBackColor = true;
            this.removeReadOnlyDAGButton.Click += new System.EventHandler(this.removeReadOnlyDAGGroup_Click);
            // 
            // functionRightGroupBox
            // 
            this.functionRightGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.functionRightGroupBox.Controls.Add(this.functionRightGroups);
            this.functionRightGroupBox.Controls.Add(this.addFunctionRightGroup);
            this.functionRightGroupBox.Controls.Add(this.removeFunctionRightGroup);
            this.functionRightGroupBox.Location = new System.Drawing.Point(6, 34);
            this.functionRightGroupBox.Name = "functionRightGroupBox";
            this.functionRightGroupBox.Size = new System.Drawing.Size(295, 100);
            this.functionRightGroupBox.TabIndex = 15;
            this.functionRightGroupBox.TabStop = false;
            this.functionRightGroupBox.Text = "Function rights";
            // 
            // dataAccessGroupBox
            // 
            this.dataAccessGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataAccessGroupBox.Controls.Add(this.effectiveRightsLabel);
            this.dataAccessGroupBox.Controls.Add(this.administratorCheckBox);
            this.dataAccessGroupBox.Controls.Add(this.readOnlyDAGListBox);
            this.dataAccessGroupBox.Controls.Add(this.addReadOnlyDAGButton);
            this.dataAccessGroupBox.Controls.Add(this.selectDataAccessGroupButton);
            this.dataAccessGroupBox.Controls.Add(this.removeReadOnlyDAGButton);
            this.dataAccessGroupBox.Controls.Add(this.readOnlyAccessRightsLabel);
            this.dataAccessGroupBox.Controls.Add(this.userDataAccessGroupsTree);
            this.dataAccessGroupBox.Controls.Add(this.userDataAccessGroup);
            this.dataAccessGroupBox.Location = new System.Drawing.Point(6, 140);
            this.dataAccessGroupBox.Name = "dataAccessGroupBox";
            this.dataAccessGroupBox.Size = new System.Drawing.Size(295, 336);
            this.dataAccessGroupBox.TabIndex = 16;
            this.dataAccessGroupBox.TabStop = false;
            this.dataAccessGroupBox.Text = "Data access rights";
            // 
            // effectiveRightsLabel
            // 
            this.effectiveRightsLabel.AutoSize = true;
            this.effectiveRightsLabel.Location = new System.Drawing.Point(7, 167);
            this.effectiveRightsLabel.Name = "effectiveRightsLabel";
            this.effectiveRightsLabel.Size = new System.Drawing.Size(114, 13);
            this.effectiveRightsLabel.TabIndex = 15;
            this.effectiveRightsLabel.Text = "Effective access rights";
            // 
            // UserView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataAccessGroupBox);
            this.Controls.Add(this.functionRightGroupBox);
            this.Controls.Add(this.passwordTextBox);
            this.Controls.Add(this.passwordLabel);
            this.Controls.Add(this.dataAccessRightslabel);
            this.Controls.Add(this.userNameTextBox);
            this.Controls.Add(this.nameLabel);
            this.Name = "UserView";
            this.Size = new System.Drawing.Size(304, 505);
            this.functionGroupContextMenu.ResumeLayout(false);
            this.functionRightGroupBox.ResumeLayout(false);
            this.dataAccessGroupBox.ResumeLayout(false);
            this.dataAccessGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.TextBox userNameTextBox;
        private System.Windows.Forms.Label dataAccessRightslabel;
        private System.Windows.Forms.ListBox functionRightGroups;
        private System.Windows.Forms.Button addFunctionRightGroup;
        private System.Windows.Forms.Button removeFunctionRightGroup;
        private System.Windows.Forms.ListBox userDataAccessGroup;
        private System.Windows.Forms.Label passwordLabel;
        private System.Windows.Forms.TextBox passwordTextBox;
        private System.Windows.Forms.Button selectDataAccessGroupButton;
        private System.Windows.Forms.ContextMenuStrip functionGroupContextMenu;
        private System.Windows.Forms.ToolStripMenuItem addToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;
        private System.Windows.Forms.CheckBox administratorCheckBox;
        private System.Windows.Forms.TreeView userDataAccessGroupsTree;
        private System.Windows.Forms.Label readOnlyAccessRightsLabel;
        private System.Windows.Forms.ListBox readOnlyDAGListBox;
        private System.Windows.Forms.Button addReadOnlyDAGButton;
        private System.Windows.Forms.Button removeReadOnlyDAGButton;
        private System.Windows.Forms.GroupBox functionRightGroupBox;
        private System.Windows.Forms.GroupBox dataAccessGroupBox;
        private System.Windows.Forms.Label effectiveRightsLabel;
    }
}
