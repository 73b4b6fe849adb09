using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.ObjectModel;

namespace UserAdministrator2
{
    /// <summary>
    /// The user control for the screen used to describe users.
    /// </summary>
    partial class UserView : UserControl, IDataView
    {
        /// <summary>
        /// Whether the user is administrator, writeable to a Data Access Group or readable to a Data Access Group.
        /// The better status overrides the value of the weaker status.
        /// </summary>
        private enum ReadWriteStatus
        {
            /// <summary>
            /// Later members rank higher in GetRWStatus's checks only in part: the user's own group
            /// wins first, then read-only groups, then writeable, then readable. eNone stays 0, so
            /// a default value means "no access".
            /// </summary>
            eNone = 0,
            eUserGroup,
            eReadOnlyGroup,
            eWriteable,
            eReadable
        }

        /// <summary>
        /// The controller opens the selection dialogs; all changes go through model.ExecuteCommand
        /// instead.
        /// </summary>
        private UserAdministrator controller;                           ///< The controller  in this MVC model.
        private UserAdministratorModel model;                           ///< The model in this MVC model.
        private User activeUser;                                        ///< The active user. It is being edited with this user control.
        /// <summary>
        /// The font is null until the first tree node is built.
        /// </summary>
        private Font boldFont = null;                                   ///< A bold font. Calculated on request.

        /// <summary>
        /// An accessor to the active user
        /// </summary>
        public User ActiveUser
        {
            // This may be null until SetUser has been called.
            get { return activeUser; }
        }

        /// <summary>
        /// A reset of Dispose method so that it will not remove the model. The model is responsible for that.
        /// </summary>
        protected new void Dispose()
        {
            // Do nothing because the model will take care of this.
        }

        /// <summary>
        /// The constructor. Here the model and controller get initialized and events are connected.
        /// </summary>
        /// <param name="controller">The controller of the model in the MVC architecture.</param>
        /// <param name="model">The model in the MVC architecture.</param>
        public UserView(UserAdministrator controller, UserAdministratorModel model)
        {
            // The designer sets the colours; they are overwritten below with the shared UI
            // settings.
            InitializeComponent();
            this.controller = controller;
            this.model = model;

            userNameTextBox.BackColor     = UISettings.ControlBackgroundColor;
            functionRightGroups.BackColor = UISettings.ControlBackgroundColor;
            userDataAccessGroupsTree.BackColor = UISettings.ControlBackgroundColor;
            userDataAccessGroup.BackColor = UISettings.ControlBackgroundColor;
            readOnlyDAGListBox.BackColor  = UISettings.ControlBackgroundColor;
            passwordTextBox.BackColor     = UISettings.ControlBackgroundColor;

            // The texts are set once now. After that, only the CultureChanged event updates them.
            CultureUpdate();
            // Both handlers keep this view reachable from the model for as long as the model
            // lives.
            model.TextManager.CultureChanged += CultureUpdate;
            model.UsersUpdated += UpdateData;
        }

        /// <summary>
        /// An accessor to the text manager in the model.
        /// </summary>
        private TextManager TextManager
        {
            get { return model.TextManager; }
        }

        /// <summary>
        /// This method is called by the controller to set which user is presented in the view.
        /// </summary>
        /// <param name="selectedUser">The user being presented in the view.</param>
        public void SetUser(User selectedUser)
        {
            // The user is stored before the refresh, because UpdateData reads every field from
            // activeUser.
            activeUser = selectedUser;
            UpdateData();
        }

        /// <summary>
        /// The user accessor function.
        /// </summary>
        private UserAdministratorData Data
        {
            get { return model.Data; }
        }

        /// <summary>
        /// An accessor to the view name.
        /// </summary>
        /// <value>Name of view.</value>
        public string ViewName
        {
            // The name is read anew on each call, so it follows culture changes.
            get { return model.TextManager.GetString("UserLabel"); }
        }

        /// <summary>
        /// An implementation of the interface IDataView. After entering the user information, the focus is moved
        /// to the name box.
        /// </summary>
        public void SetInitialFocus()
        {
            userNameTextBox.SelectAll();
            userNameTextBox.Focus();
        }

        /// <summary>
        /// An implementation of the interface IDataView. Before presenting another user in the view, this function asks
        /// what should be done if the user object was created but no password was assigned. If in that situation the
        /// user agrees, the user object is added.
        /// </summary>
        /// <returns>The user object to view is empty.</returns>
        public bool CleanupView()
        {
            // Users that are not new, or new users with a password, can always be left without a
            // question.
            if (activeUser.IsNew)
            {
                if ((activeUser.Password == null) || (activeUser.Password == ""))
                {
                    bool addUser = (MessageBox.Show(TextManager.GetString("UserEmptyPassword"),
                                    TextManager.GetString("UserEmptyPasswordTitle"),
                                    MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK);
                    // On OK the new user is marked as no longer new and is kept without a
                    // password. On Cancel the method returns false, so the caller keeps this user
                    // in view.
                    if (addUser)
                    {
                        activeUser.IsNew = false;
                    }
                    return addUser;
                }
            }
            return true;
        }

        /// <summary>
        /// An accessor to find out that a function group is selected.
        /// </summary>
        public bool FunctionGroupSelected
        {
            // This is true only when at least one function group in the list is selected.
            get { return functionRightGroups.SelectedItems.Count > 0; }
        }

        /// <summary>
        /// This function is called when the current culture (in GUI) has changed. This is used to update the texts of
        /// all labels in the GUI.
        /// </summary>
        public void CultureUpdate()
        {
            nameLabel.Text                 = model.TextManager.GetString("Name");
            dataAccessRightslabel.Text     = model.TextManager.GetString("DataAccessGroupLabel");
            dataAccessGroupBox.Text        = model.TextManager.GetString("DataAccessGroupLabel");
            functionRightGroupBox.Text     = model.TextManager.GetString("FunctionGroupLabel");
            passwordLabel.Text             = model.TextManager.GetString("PasswordLabel");
            administratorCheckBox.Text     = TextManager.GetString("Administrator");
			readOnlyAccessRightsLabel.Text = TextManager.GetString("ReadOnlyAccessRights");
            effectiveRightsLabel.Text      = TextManager.GetString("EffectiveRights");
        }

        /// <summary>
        /// This function just call the drawing of a function group according to the style in the GUI.
        /// </summary>
        /// <param name="sender">The object that fired event.</param>
        /// <param name="e">Additional event parameters (the list item to draw and its Graphics object with the options where to draw.</param>
        private void functionRightGroups_DrawItem(object sender, DrawItemEventArgs e)
        {
            GUIHelper.DrawFunctionGroup(sender, e);
        }

        /// <summary>
        /// This function occurs when a dragged item is dropped on the function group list. If a function group is dragged
        /// and dropped here, this function group will be added to the user.
        /// </summary>
        /// <param name="sender">The object that fired event.</param>
        /// <param name="e">Additional event parameters (e.g. the item to drop is the first one in a collection inside of the Data object).</param>
        private void functionRightGroups_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(FunctionRightGroup)))
            {
                FunctionRightGroup group = (FunctionRightGroup)e.Data.GetData(typeof(FunctionRightGroup));
                AddUserFunctionGroupCommand command = new AddUserFunctionGroupCommand(Data, activeUser, group);
                model.ExecuteCommand(command, true);
                // The command refreshes the view through UsersUpdated, which collapses nodes
                // again; ExpandAll afterwards opens the whole tree.
                userDataAccessGroupsTree.ExpandAll();
            }
        }

        /// <summary>
        /// Update the function right groups in list and the readable and writeable Data Access Groups in the tree.
        /// </summary>
        private void UpdateData()
        {
            userNameTextBox.Text = activeUser.Name;
            passwordTextBox.Text = activeUser.Password;
            // A copy is sorted, so the user's own list order is left unchanged.
            List<FunctionRightGroup> functionGroups = new List<FunctionRightGroup>(activeUser.FunctionGroupMember);
            functionGroups.Sort(new NameComparer<FunctionRightGroup>());
            functionRightGroups.Items.Clear();
            functionRightGroups.Items.AddRange(functionGroups.ToArray());
            administratorCheckBox.Checked = activeUser.IsAdministrator;
            // This list must be emptied here, because updateDataAccessView only adds to it.
            // Without the clear, every refresh would add the member group again.
            userDataAccessGroup.Items.Clear();

            // When the tree exists, it is emptied here and refilled by updateDataAccessView.
            if (userDataAccessGroupsTree != null)
            {
                userDataAccessGroupsTree.Nodes.Clear();
                // A new ImageList with a single image is made on each refresh, and the old one is
                // disposed. AddNode relies on that image sitting at index 0.
                if (userDataAccessGroupsTree.ImageList != null)
                {
                    userDataAccessGroupsTree.ImageList.Dispose();
                }
                ImageList iconList = new ImageList();
                iconList.Images.Add(GUIHelper.DataAccessGroupImage);
                userDataAccessGroupsTree.ImageList = iconList;
            }

            // Next, update the read only data access groups
            readOnlyDAGListBox.Items.Clear();
            foreach (DataAccessGroup group in activeUser.ReadOnlyDataAccessGroups)
            {
                readOnlyDAGListBox.Items.Add(group);
            }

            // Finally update the data access tree and user data access group. At first the user data
            // access group is updated.
            updateDataAccessView();
        }

		/// <summary>
		/// Update the data access tree and user data access group.
		/// </summary>
		private void updateDataAccessView()
		{
            // A user without a main group, for example an administrator after the check box was
            // ticked off, leaves the list empty.
            if (activeUser.DataAccessGroupMember != null)
            {
                userDataAccessGroup.Items.Add(activeUser.DataAccessGroupMember);
            }

            // Both lists are computed once per refresh and then passed down the recursion, instead
            // of being recalculated for each node.
            ReadOnlyCollection<DataAccessGroup> writeableDataAccessGroups = activeUser.GetWriteableDataAccessGroups(
                model.Data.DataAccessGroups).AsReadOnly();
            ReadOnlyCollection<DataAccessGroup> readableDataAccessGroups = activeUser.GetReadableDataAccessGroups(model.Data.DataAccessGroups, false).AsReadOnly();

            foreach (DataAccessGroup group in model.Data.DataAccessGroups)
            {
                AddNodeAndChildren(group, null, readableDataAccessGroups, writeableDataAccessGroups);
            }
            // Sort orders the nodes by their text, which is the group name set in AddNode. It runs
            // after the whole tree is built, so the model's own order is not kept.
            userDataAccessGroupsTree.Sort();
        }

        /// <summary>
        /// This function recurses through the Data Access Groups of the model and adds them to the tree graph.
        /// </summary>
        /// <param name="accessGroup">The Data Access Group being addedd.</param>
        /// <param name="parent">Parent node in tree in which group is located.</param>
        /// <param name="readableDataAccessGroups">The user's readable Data Access Groups.</param>
        /// <param name="writeableDataAccessGroups">The user's writeable Data Access Groups.</param>
        private void AddNodeAndChildren(DataAccessGroup accessGroup, TreeNode parent,
            ReadOnlyCollection<DataAccessGroup> readableDataAccessGroups,
            ReadOnlyCollection<DataAccessGroup> writeableDataAccessGroups)
        {
            // The status is worked out before the filter check because the filter only drops
            // groups with no access of any kind.
            ReadWriteStatus groupStatus = GetRWStatus(accessGroup, readableDataAccessGroups, writeableDataAccessGroups);
            // With any filter active, a group without access is skipped together with its whole
            // subtree, even if a child has access. With eShowAll, every group is shown.
            if ((model.DataAccessGroupFilter != UserAdministratorModel.DataAccessGroupFilterType.eShowAll) && (groupStatus == ReadWriteStatus.eNone))
            {
                return;
            }

            TreeNode node = AddNode(parent, accessGroup);
            node.ForeColor = GetNodeForeGround(accessGroup, readableDataAccessGroups, writeableDataAccessGroups);
            node.BackColor = GetStatusColor(groupStatus, userDataAccessGroupsTree.BackColor);
            // The bold font is built once from the tree's font and reused for every refresh. A
            // later change to the tree's font does not reach it.
            if (boldFont == null)
            {
                boldFont = new Font(userDataAccessGroupsTree.Font, FontStyle.Bold);
            }
            // Only the user's main group is shown in bold, so it stands out from groups reached
            // through other rules.
            if (accessGroup == activeUser.DataAccessGroupMember)
            {
                node.NodeFont = boldFont;
            }
            // Children are added below this node even when this node has no access itself, as long
            // as no filter is active.
            foreach (DataAccessGroup group in accessGroup.Children)
            {
                AddNodeAndChildren(group, node, readableDataAccessGroups, writeableDataAccessGroups);
                // This runs once per child, always with the same value. A node with no children is
                // never expanded or collapsed. A node is expanded only when the user has some
                // access to it; the children's status is not considered.
                ExpandNode(node, groupStatus != ReadWriteStatus.eNone);
            }
        }

        /// <summary>
        /// Expand or collapse a node and any of its child nodes based upon whether the tree node is
        /// to be expanded or collapsed.
        /// </summary>
        /// <param name="node">Tree node to expand or collapse.</param>
        /// <param name="expand">If <c>true</c>, expand the node, else collapse it.</param>
        private void ExpandNode(TreeNode node, bool expand)
        {
            if (expand)
            {
                node.Expand();
            }
            else
            {
                node.Collapse();
            }
        }
        /// <summary>
        /// Get the foreground color of a Data Access Group in the data access tree.
        /// </summary>
        /// <param name="dataAccessGroup">The Data Access Group being looked at.</param>
        /// <param name="readableDataAccessGroups">The user's readable Data Access Groups.</param>
        /// <param name="writeableDataAccessGroups">The user's writeable Data Access Groups.</param>
        /// <returns>The foreground color of the node.</returns>
        private Color GetNodeForeGround(DataAccessGroup dataAccessGroup, ReadOnlyCollection<DataAccessGroup > readableDataAccessGroups,
            ReadOnlyCollection<DataAccessGroup > writeableDataAccessGroups)
        {
            if (dataAccessGroup == null)
            {
                return Color.Gray;
            }
            else if ((dataAccessGroup != activeUser.DataAccessGroupMember) &&
                     (!writeableDataAccessGroups.Contains(dataAccessGroup)) &&
                     (!readableDataAccessGroups.Contains(dataAccessGroup)))
            {
                return Color.Gray;
            }
            return Color.Black;
        }

        /// <summary>
        /// This function gets the background color of a node in the tree according to the read/write status of this
        /// node. Nodes with write access are marked green, nodes with read access are marked yellow and nodes without
        /// any of these two accesses get the default color.
        /// </summary>
        /// <param name="status">
        /// The read/write status of the model.
        /// </param>
        /// <param name="defaultColor">
        /// The default color to be used if the status is invalid.
        /// </param>
        /// <returns>The node color.</returns>
        private static Color GetStatusColor(ReadWriteStatus status, Color defaultColor)
        {
            // eNone and any unknown value fall back to the tree's own background, so nodes without
            // access blend in.
            switch (status)
            {
            case ReadWriteStatus.eNone:
            default:
                return defaultColor;
            case ReadWriteStatus.eUserGroup:
                return Color.LimeGreen;
            case ReadWriteStatus.eReadOnlyGroup:
                return Color.Gold;
            case ReadWriteStatus.eWriteable:
                return Color.LightGreen;
            case ReadWriteStatus.eReadable:
                return Color.Khaki;
            }
        }

        /// <summary>
        /// This function gets the status for one node in the tree.
        /// </summary>
        /// <param name="dataAccessGroup">The Data Access Group being queried.</param>
        /// <param name="readableDataAccessGroups">The list of readable data access groups for the user.</param>
        /// <param name="writeableDataAccessGroups">The list of writeable data access groups for the user.</param>
        /// <returns>Returns the status of the group: member, read only member, writeable, readable or not controlled by user.</returns>
        private ReadWriteStatus GetRWStatus(DataAccessGroup dataAccessGroup, ReadOnlyCollection<DataAccessGroup> readableDataAccessGroups,
            ReadOnlyCollection<DataAccessGroup> writeableDataAccessGroups)
        {
            // A null group counts as no access, so a caller may pass a missing group without
            // checking first.
            if (dataAccessGroup == null)
            {
                return ReadWriteStatus.eNone;
            }
            else if (dataAccessGroup == activeUser.DataAccessGroupMember)
            {
                return ReadWriteStatus.eUserGroup;
            }
            else if (activeUser.ReadOnlyDataAccessGroups.Contains(dataAccessGroup))
            {
                return ReadWriteStatus.eReadOnlyGroup;
            }
            else if (writeableDataAccessGroups.Contains(dataAccessGroup))
            {
                return ReadWriteStatus.eWriteable;
            }
            else if (readableDataAccessGroups.Contains(dataAccessGroup))
            {
                return ReadWriteStatus.eReadable;
            }
            return ReadWriteStatus.eNone;
        }

        /// <summary>
        /// Add the Data Access Groups that are child groupns to the parent groups. This function recurses through all
        /// levels in the tree.
        /// </summary>
        /// <param name="parent">The parent node to which the child tree nodes will be added.</param>
        /// <param name="parentGroup">The parent Data Access Group.</param>
        private void FillChildNodes(TreeNode parent, DataAccessGroup parentGroup)
        {
            // Nodes added here get no colours, no bold font and no filtering; only their names and
            // tags are set.
            foreach (DataAccessGroup child in parentGroup.Children)
            {
                TreeNode childNode = AddNode(parent, child);
                FillChildNodes(childNode, child);
            }
        }

        /// <summary>
        /// Add a particular Data Access Group node to a particular parent node.
        /// </summary>
        /// <param name="parent">The parent tree node.</param>
        /// <param name="group">The Data Access Group to be added.</param>
        /// <returns>The created tree node.</returns>
        private TreeNode AddNode(TreeNode parent, DataAccessGroup group)
        {
            // Image index 0 is used for both the normal and the selected state. It must match the
            // single image loaded in UpdateData.
            TreeNode node = new TreeNode(group.Name, 0, 0);
            // The tag wraps the group, so code that reads a node gets a DataAccessGroupTreeItem
            // and not the group itself.
            node.Tag = new DataAccessGroupTreeItem(group);
            if (parent == null)
            {
                userDataAccessGroupsTree.Nodes.Add(node);
            }
            else
            {
                parent.Nodes.Add(node);
            }
            return node;
        }

        /// <summary>
        /// This function is the handler for changed notice from the model.
        /// </summary>
        /// <param name="user">The updated user.</param>
        private void UpdateData(User user)
        {
            // The updated user is ignored. The view always refreshes the active user, even if
            // another user changed.
            UpdateData();
        }

        /// <summary>
        /// This function is the handler for a mouse click on the function group list. If it is a right button, this button
        /// is selected. If this is a left mouse button, the dragging of a group is started (the dragged item) is sent via
        /// the DoDragDrop function, info in the data object which can be extracted by the receiver of the drop-actions.
        /// </summary>
        /// <param name="sender">The object that fired event.</param>
        /// <param name="e">Additional event parameters (e.g. the user object which is selected, what mouse button and where it got clicked).</param>
        private void functionRightGroups_MouseDown(object sender, MouseEventArgs e)
        {
            // DoDragDrop blocks until the drop ends. Any drop target that accepts
            // FunctionRightGroup receives the selected item.
            if (e.Button == MouseButtons.Left)
            {
                if (functionRightGroups.SelectedItem != null)
                {
                    DoDragDrop(functionRightGroups.SelectedItem, DragDropEffects.Copy | DragDropEffects.Move);
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                // IndexFromPoint returns -1 when the click is below the last item, which clears
                // the selection. The context menu then disables Remove.
                functionRightGroups.SelectedIndex = functionRightGroups.IndexFromPoint( e.Location);
            }
        }

        /// <summary>
        /// This function is called when a dragged item is on the surface of the Function Right Group list. If the object and dragged
        /// item is a function right groups, they are allowed to be dropped, thus the copy effect is set. Otherwise the drop action
        /// is cancelled.
        /// </summary>
        /// <param name="sender">The object that fired event.</param>
        /// <param name="e">Additional event parameters (e.g. the type of dragged object and allowed action when dropped).</param>
        private void functionRightGroups_DragOver(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(FunctionRightGroup)))
            {
                // Effect is only set for function right groups. For any other data it stays None,
                // so the drop is refused and DragDrop is not raised.
                e.Effect = DragDropEffects.Copy;
            }
        }

        /// <summary>
        /// This function is the event handler for when the user name has been changed in the text box. The name in the
        /// user object is updated.
        /// </summary>
        /// <param name="sender">The object that fired event.</param>
        /// <param name="e">Additional event parameters.</param>
        private void userNameTextBox_Leave(object sender, EventArgs e)
        {
            NameEntered();
        }

        /// <summary>
        /// This function is the event handler for when the Enter key in the keyboard is pressed when the focus is in the User
        /// Name text box. This is a short cut for manual update of information to the controller.
        /// </summary>
        /// <param name="sender">The object that fired event.</param>
        /// <param name="e">Additional event parameters (e.g. which key is pressed).</param>
        private void userNameTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                NameEntered();
                // Marking the key as handled stops the text box from processing the Enter key
                // itself, which would otherwise make a beep.
                e.Handled = true;
            }
        }

        /// <summary>
        /// This function gets the new user name and makes it a name change command to be sent to the controller.
        /// </summary>
        private void NameEntered()
        {
            // An unchanged name returns early. Otherwise the check below would find this very user
            // by its own name and report a clash.
            if (activeUser.Name == userNameTextBox.Text)
            {
                return;
            }
            // Another user with the same name blocks the change. No command is run in either
            // branch of the dialog.
            if (Data.UserByName(userNameTextBox.Text) != null)
            {
                if (MessageBox.Show(model.TextManager.GetString("NameAlreadyExists"),
                        model.TextManager.GetString("NameError"), 
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Error) == DialogResult.OK)
                {
                    // Selecting 1000 characters from index 0 selects the whole name for any name
                    // up to that length, so typing replaces it.
                    userNameTextBox.Select(0, 1000);
                    userNameTextBox.Focus();
                }
                else
                {
                    // Cancel puts the stored name back, so the box never shows a name that was not
                    // applied.
                    userNameTextBox.Text = activeUser.Name;
                }
            }
            else
            {
                NameChangeCommand command = new NameChangeCommand(activeUser, userNameTextBox.Text);
                model.ExecuteCommand(command, true);
            }
        }

        /// <summary>
        /// This function is the event handler for the first button which adds a function group to the user. This function
        /// calls a function in the controller which opens the dialog for selecting function group.
        /// </summary>
        /// <param name="sender">The object that fired event.</param>
        /// <param name="e">Additional event parameters.</param>
        private void addFunctionRightGroup_Click(object sender, EventArgs e)
        {
            AddFunctionRightGroup();
        }

        /// <summary>
        /// This function is the event handler for when a function group is to be added to the user.
        /// </summary>
        /// <param name="sender">The object that fired event.</param>
        /// <param name="e">Additional event parameters.</param>
        private void addToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddFunctionRightGroup();
        }

        /// <summary>
        /// This function calls the controller to add a function right group to the user.
        /// </summary>
        private void AddFunctionRightGroup()
        {
            controller.AddFunctionRightGroup(activeUser);
        }

        /// <summary>
        /// This function is the event handler for removing a function group from the user. A command to the model in the
        /// controller is executed to remove the selected function group.
        /// </summary>
        /// <param name="sender">The object that fired event.</param>
        /// <param name="e">Additional event parameters.</param>
        private void removeFunctionRightGroup_Click(object sender, EventArgs e)
        {
            RemoveFunctionRight((FunctionRightGroup)functionRightGroups.SelectedItem);
        }

        /// <summary>
        /// This function is the event handler for removing a function group from the user. A command to the model in the
        /// controller is executed to remove the selected function group.
        /// </summary>
        /// <param name="sender">The object that fired event.</param>
        /// <param name="e">Additional event parameters.</param>
        private void removeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RemoveFunctionRight((FunctionRightGroup)functionRightGroups.SelectedItem);
        }

        /// <summary>
        /// This function removes the function group from the user. A command to the model in the controller is executed
        /// to remove the selected function group.
        /// </summary>
        /// <param name="group">The specified function group</param>
        private void RemoveFunctionRight(FunctionRightGroup group)
        {
            // The buttons and menu call this even with no selection, so null is ignored here.
            if (group != null)
            {
                model.ExecuteCommand(new RemoveFunctionRightGroupCommand(model, activeUser, group), true);
            }
        }

        /// <summary>
        /// This function is the event handler for when the context menu of the function group list is about to open. The menu
        /// options are enabled according to what are relevant depending on the state of the view.
        /// </summary>
        /// <param name="sender">The object that fired event.</param>
        /// <param name="e">Additional event parameters. Not used in this function.</param>
        private void functionGroupContextMenu_Opening(object sender, CancelEventArgs e)
        {
            // Remove is only enabled with a selection. Add is always available.
            removeToolStripMenuItem.Enabled = functionRightGroups.SelectedItem != null;
        }

        /// <summary>
        /// This function call the drawing of the Data Access Group according to the GUI standard.
        /// </summary>
        /// <param name="sender">The object that fired event.</param>
        /// <param name="e">Additional event parameters (the item and the Graphics object to draw to).</param>
        private void userDataAccessGroup_DrawItem(object sender, DrawItemEventArgs e)
        {
            GUIHelper.DrawDataAccessGroup(sender, e);
        }

        /// <summary>
        /// This function is called when a dragged item is on the surface of the Data Access Group list. If the object and dragged
        /// item are data access groups, they are allowed to be dropped, thus the copy effect is set. Otherwise the drop action
        /// is cancelled.
        /// </summary>
        /// <param name="sender">The object that fired event.</param>
        /// <param name="e">Additional event parameters (e.g. the type of dragged object and allowed action when dropped).</param>
        private void userDataAccessGroup_DragOver(object sender, DragEventArgs e)
        {
            // The read-only list uses the same check, so both lists accept only data access
            // groups.
            if (e.Data.GetDataPresent(typeof(DataAccessGroup)))
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        /// <summary>
        /// This function is the event handler for when a Data Access Group is dropped on the list for Data Access Groups. If the
        /// dragged object is a Data Access Group, the model is updated by the Data Access Group given user member status. A
        /// set data access group group command is constructed and then sent to the controller.
        /// </summary>
        /// <param name="sender">The object that fired event.</param>
        /// <param name="e">Additional event parameters (e.g. whether the dropped object is a data access group).</param>
        private void userDataAccessGroup_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(DataAccessGroup)))
            {
                // The active user is passed twice, as the target and as the last argument of the
                // command. The meaning of that last argument is defined in
                // SetDataAccessGroupCommand.
                model.ExecuteCommand(new SetDataAccessGroupCommand(model, activeUser, (DataAccessGroup)e.Data.GetData(typeof(DataAccessGroup)), activeUser), true);
            }
        }

        /// <summary>
        /// This is the drop handler of the read-only list. It shares the DragOver check with the
        /// main group list, so only DataAccessGroup data reaches it.
        /// </summary>
        private void userReadOnlyDataAccessGroup_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(DataAccessGroup)))
            {
                // A dropped group is added as read-only access, not as the user's main group.
                model.ExecuteCommand(new AddReadOnlyDataAccessGroupCommand(activeUser, (DataAccessGroup)e.Data.GetData(typeof(DataAccessGroup))), true);
            }
        }

        /// <summary>
        /// Whenever the user enters the password text box, store the text box contents as the active user's new password.
        /// </summary>
        /// <param name="sender">The object that fired event.</param>
        /// <param name="e">Additional event parameters.</param>
        private void passwordTextBox_Enter(object sender, EventArgs e)
        {
            UpdatePassword();
        }

        /// <summary>
        /// Whenever the user leaves the password text box, store the text box contents as the active user's new password.
        /// </summary>
        /// <param name="sender">The object that fired event.</param>
        /// <param name="e">Additional event parameters.</param>
        private void passwordTextBox_Leave(object sender, EventArgs e)
        {
            UpdatePassword();
        }

        /// <summary>
        /// Update the password of the active user.
        /// </summary>
        private void UpdatePassword()
        {
            // This runs on both Enter and Leave of the box, so the text that was shown on entering
            // the box is also stored as the password.
            model.ExecuteCommand(new UpdatePasswordCommand(activeUser, passwordTextBox.Text), false);
        }

        /// <summary>
        /// Call the GUI dialog to select what Data Access Group is given to the user.
        /// <param name="sender">The object that fired event.</param>
        /// <param name="e">Additional event parameters.</param>
        /// </summary>
        private void selectDataAccessGroupButton_Click(object sender, EventArgs e)
        {
            // The controller's dialog changes the user's group. SetUser then refreshes the whole
            // view from the user object.
            controller.SelectDataAccessGroup(activeUser);

            // sets user again to update the text in the data access rights label.
            SetUser(activeUser);
        }

        /// <summary>
        /// Show the data access group selection box if the active user is not an administrator.
        /// </summary>
        /// <param name="sender">The object that fired event.</param>
        /// <param name="e">Additional event parameters.</param>
        private void administratorCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires when UpdateData sets Checked from the user. The group
            // controls are therefore hidden for administrators even when no one has clicked the
            // box.
            bool visible = !administratorCheckBox.Checked;
            userDataAccessGroup.Visible = visible;
            selectDataAccessGroupButton.Visible = visible;
        }

        /// <summary>
        /// Whenever the administrator check box is checked, this means that the user is Administrator and that the
        /// user does not have a Data Access Group as read and write access group. This function sets the administrator
        /// group as the user's Data Access Group when checked, and clears it when unchecked.
        /// </summary>
        /// <param name="sender">The object that fired event.</param>
        /// <param name="e">Additional event parameters (not used here).</param>
        private void administratorCheckBox_Click(object sender, EventArgs e)
        {
            // For a CheckBox, Checked is already toggled when Click is raised, so it holds the new
            // state. Click is not raised when Checked is set in code, so loading a user runs no
            // command.
            model.ExecuteCommand(new SetDataAccessGroupCommand(model, activeUser,
                administratorCheckBox.Checked? DataAccessGroup.AdministratorGroup: null, activeUser), false);
        }

        /// <summary>
        /// Whenever this button is pressed, the GUI dialog to select read only access group is opened. Note that this dialog is also
        /// used in the command to select data access group.
        /// </summary>
        /// <param name="sender">The object that fired event.</param>
        /// <param name="e">Additional event parameters.</param>
        private void addReadOnlyDAGGroup_Click(object sender, EventArgs e)
        {
            // Passing null means no user's group is changed by the dialog. The return value is the
            // chosen group, or null when nothing is chosen, in which case nothing is added.
            DataAccessGroup group = controller.SelectDataAccessGroup((DataAccessGroup)null);
            if (group != null)
            {
                model.ExecuteCommand(new AddReadOnlyDataAccessGroupCommand(activeUser, group), true);
            }
        }

        /// <summary>
        /// Whenever this button is pressed, the selected read only access group is removed from the list.
        /// </summary>
        /// <param name="sender">The object that fired event.</param>
        /// <param name="e">Additional event parameters.</param>
        private void removeReadOnlyDAGGroup_Click(object sender, EventArgs e)
        {
            // With no selection SelectedItem is null, and the button does nothing.
            DataAccessGroup group = (DataAccessGroup)readOnlyDAGListBox.SelectedItem;
            if (group != null)
            {
                model.ExecuteCommand(new RemoveReadOnlyDataAccessGroupCommand(activeUser, group), true);
            }
        }

        private void userDataAccessGroup_MouseDown(object sender, MouseEventArgs e)
        {

        }

        private void label1_Click(object sender, EventArgs e)
        {

        }
    }
}
