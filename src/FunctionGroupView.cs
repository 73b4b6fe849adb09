using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace UserAdministrator2
{
    /// <summary>
    /// The view of a function right group: its name and the applications' rights it grants.
    /// </summary>
    partial class FunctionGroupView : UserControl, IDataView
    {
        private UserAdministratorModel model;
        private FunctionRightGroup activeGroup;

        public FunctionGroupView(UserAdministratorModel model)
        {
            InitializeComponent();
            this.model = model;

            groupNameTextBox.BackColor = UISettings.ControlBackgroundColor;
            rightsTree.BackColor = UISettings.ControlBackgroundColor;

            CultureUpdate();
            model.TextManager.CultureChanged += CultureUpdate;
        }

        /// <summary>
        /// Shows a group: its name and a check mark at each right that it grants.
        /// </summary>
        public void SetFunctionRightGroup(FunctionRightGroup group)
        {
            activeGroup = group;
            groupNameTextBox.Text = group.Name;
            UpdateChecks(rightsTree.Nodes);
        }

        public string ViewName
        {
            get { return model.TextManager.GetString("FunctionGroupLabel"); }
        }

        public void SetInitialFocus()
        {
            groupNameTextBox.SelectAll();
            groupNameTextBox.Focus();
        }

        public bool CleanupView()
        {
            return true;
        }

        /// <summary>
        /// Reads the texts again, the rights' display names included.
        /// </summary>
        public void CultureUpdate()
        {
            nameLabel.Text = model.TextManager.GetString("Name");
            rightsLabel.Text = model.TextManager.GetString("FunctionRights");
            FillTree();
        }

        /// <summary>
        /// One node per application, below it its rights as nested in its rights file.
        /// </summary>
        private void FillTree()
        {
            rightsTree.Nodes.Clear();
            foreach (UserAdminApplication application in model.Applications)
            {
                TreeNode applicationNode = rightsTree.Nodes.Add(application.Name);
                applicationNode.Tag = application;
                AddRights(applicationNode.Nodes, application.FunctionRights);
            }
            if (activeGroup != null)
            {
                UpdateChecks(rightsTree.Nodes);
            }
        }

        private void AddRights(TreeNodeCollection nodes, ReadOnlyCollection<FunctionRight> rights)
        {
            foreach (FunctionRight right in rights)
            {
                TreeNode node = nodes.Add(right.DisplayName);
                node.Tag = right;
                AddRights(node.Nodes, right.FunctionRights);
            }
        }

        /// <summary>
        /// A right's node is checked when the group has the right; an application's node when the
        /// group has every right of it. Returns whether all the nodes are checked.
        /// </summary>
        private bool UpdateChecks(TreeNodeCollection nodes)
        {
            bool allChecked = true;
            foreach (TreeNode node in nodes)
            {
                bool childrenChecked = UpdateChecks(node.Nodes);
                FunctionRight right = node.Tag as FunctionRight;
                node.Checked = right != null ? activeGroup.HasRight(right.Value) : (childrenChecked && node.Nodes.Count > 0);
                allChecked = allChecked && node.Checked && childrenChecked;
            }
            return allChecked;
        }

        private void SaveRights(ChangeFunctionRightCommand command, TreeNode node)
        {
            FunctionRight right = node.Tag as FunctionRight;
            if (right != null)
            {
                command.SaveRight(right.Value);
            }
            foreach (TreeNode child in node.Nodes)
            {
                SaveRights(command, child);
            }
        }

        /// <summary>
        /// Grants or revokes the checked right and every right below it as one command.
        /// </summary>
        private void rightsTree_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Check marks set in code come with the action Unknown.
            if (e.Action == TreeViewAction.Unknown)
            {
                return;
            }
            ChangeFunctionRightCommand command = new ChangeFunctionRightCommand(activeGroup, e.Node.Checked);
            SaveRights(command, e.Node);
            model.ExecuteCommand(command, true);
            UpdateChecks(rightsTree.Nodes);
        }

        private void groupNameTextBox_Leave(object sender, EventArgs e)
        {
            NameEntered();
        }

        private void groupNameTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                NameEntered();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Renames the group; a name that another group has is refused as in UserView.
        /// </summary>
        private void NameEntered()
        {
            if (activeGroup.Name == groupNameTextBox.Text)
            {
                return;
            }
            if (model.Data.FunctionRightGroupByName(groupNameTextBox.Text) != null)
            {
                if (MessageBox.Show(model.TextManager.GetString("NameAlreadyExists"),
                        model.TextManager.GetString("NameError"),
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Error) == DialogResult.OK)
                {
                    groupNameTextBox.SelectAll();
                    groupNameTextBox.Focus();
                }
                else
                {
                    groupNameTextBox.Text = activeGroup.Name;
                }
            }
            else
            {
                model.ExecuteCommand(new NameChangeCommand(activeGroup, groupNameTextBox.Text), true);
            }
        }
    }
}
