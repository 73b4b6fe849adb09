namespace UserAdministrator2
{
    partial class FunctionGroupView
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
            this.nameLabel = new System.Windows.Forms.Label();
            this.groupNameTextBox = new System.Windows.Forms.TextBox();
            this.rightsLabel = new System.Windows.Forms.Label();
            this.rightsTree = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new System.Drawing.Point(3, 10);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(38, 13);
            this.nameLabel.TabIndex = 0;
            this.nameLabel.Text = "Name:";
            // 
            // groupNameTextBox
            // 
            this.groupNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupNameTextBox.Location = new System.Drawing.Point(90, 7);
            this.groupNameTextBox.Name = "groupNameTextBox";
            this.groupNameTextBox.Size = new System.Drawing.Size(300, 20);
            this.groupNameTextBox.TabIndex = 1;
            this.groupNameTextBox.Leave += new System.EventHandler(this.groupNameTextBox_Leave);
            this.groupNameTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.groupNameTextBox_KeyPress);
            // 
            // rightsLabel
            // 
            this.rightsLabel.AutoSize = true;
            this.rightsLabel.Location = new System.Drawing.Point(3, 40);
            this.rightsLabel.Name = "rightsLabel";
            this.rightsLabel.Size = new System.Drawing.Size(80, 13);
            this.rightsLabel.TabIndex = 2;
            this.rightsLabel.Text = "Function rights:";
            // 
            // rightsTree
            // 
            this.rightsTree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rightsTree.CheckBoxes = true;
            this.rightsTree.Location = new System.Drawing.Point(6, 60);
            this.rightsTree.Name = "rightsTree";
            this.rightsTree.Size = new System.Drawing.Size(384, 430);
            this.rightsTree.TabIndex = 3;
            this.rightsTree.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.rightsTree_AfterCheck);
            // 
            // FunctionGroupView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rightsTree);
            this.Controls.Add(this.rightsLabel);
            this.Controls.Add(this.groupNameTextBox);
            this.Controls.Add(this.nameLabel);
            this.Name = "FunctionGroupView";
            this.Size = new System.Drawing.Size(400, 500);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.TextBox groupNameTextBox;
        private System.Windows.Forms.Label rightsLabel;
        private System.Windows.Forms.TreeView rightsTree;
    }
}
