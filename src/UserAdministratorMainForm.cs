using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace UserAdministrator2
{
    /// <summary>
    /// The main window: the users, function right groups and data access groups on the left, the
    /// view of the selected object on the right, and the menu that starts the commands.
    /// </summary>
    partial class UserAdministratorMainForm : Form
    {
        private UserAdministrator controller;
        private UserAdministratorModel model;
        private UserView userView;
        private FunctionGroupView functionGroupView;
        /// <summary>
        /// The view shown for the selected object; null when it has none.
        /// </summary>
        private IDataView currentView;
        private IUserAdministratorDataObject selectedObject;
        /// <summary>
        /// True while the lists are filled or selected in code, so that their selection events
        /// show nothing.
        /// </summary>
        private bool updating;
        /// <summary>
        /// Where a press on the function group list must leave before a drag starts.
        /// </summary>
        private Rectangle dragStartArea;
        /// <summary>
        /// The access group node that the last press was on, or null.
        /// </summary>
        private TreeNode pressedNode;

        public UserAdministratorMainForm(UserAdministrator controller, UserAdministratorModel model)
        {
            InitializeComponent();
            this.controller = controller;
            this.model = model;

            Text = controller.ApplicationTitle;
            BackColor = UISettings.FormBackgroundColor;

            usersHeader.Model = model;
            functionGroupsHeader.Model = model;
            dataAccessGroupsHeader.Model = model;
            UsersList.DisplayMember = "Name";
            UsersList.SelectedIndexChanged += usersList_SelectedIndexChanged;
            functionGroupsHeader.ItemDrawer = GUIHelper.DrawFunctionGroup;
            FunctionGroupsList.SelectedIndexChanged += functionGroupsList_SelectedIndexChanged;
            FunctionGroupsList.MouseDown += functionGroupsList_MouseDown;
            FunctionGroupsList.MouseMove += functionGroupsList_MouseMove;
            FunctionGroupsList.MouseUp += functionGroupsList_MouseUp;
            dataAccessGroupsHeader.Control = dataAccessGroupTree;
            ImageList iconList = new ImageList();
            iconList.Images.Add(GUIHelper.DataAccessGroupImage);
            dataAccessGroupTree.ImageList = iconList;

            model.UsersUpdated += UsersUpdated;
            model.FunctionGroupsUpdated += FunctionGroupsUpdated;
            model.DataAccessGroupsUpdated += DataAccessGroupsUpdated;
            model.TextManager.CultureChanged += CultureUpdate;
            HeaderControl.FilterValueChangedEvent += FilterValueChanged;

            CultureUpdate();
            FillLists();
        }

        private ListBox UsersList
        {
            get { return (ListBox)usersHeader.Control; }
        }

        private ListBox FunctionGroupsList
        {
            get { return (ListBox)functionGroupsHeader.Control; }
        }

        /// <summary>
        /// Reads every text again after a change of language.
        /// </summary>
        public void CultureUpdate()
        {
            TextManager textManager = model.TextManager;
            fileMenu.Text = textManager.GetString("FileMenu");
            saveMenuItem.Text = textManager.GetString("Save");
            restoreMenuItem.Text = textManager.GetString("Restore");
            settingsMenuItem.Text = textManager.GetString("Settings");
            editMenu.Text = textManager.GetString("EditMenu");
            undoMenuItem.Text = textManager.GetString("Undo");
            deleteMenuItem.Text = textManager.GetString("Delete");
            newUserMenuItem.Text = textManager.GetString("NewUser");
            newFunctionGroupMenuItem.Text = textManager.GetString("NewFunctionGroup");
            newDataAccessGroupMenuItem.Text = textManager.GetString("NewDataAccessGroup");
            usersHeader.Title = textManager.GetString("UserLabel");
            functionGroupsHeader.Title = textManager.GetString("FunctionGroupLabel");
            dataAccessGroupsHeader.Title = textManager.GetString("DataAccessGroupLabel");
            usersHeader.CultureChanged();
            functionGroupsHeader.CultureChanged();
            dataAccessGroupsHeader.CultureChanged();
            viewTitleLabel.Text = currentView == null ? "" : currentView.ViewName;
        }

        #region lists

        /// <summary>
        /// Fills the three lists from the data, each filtered by its header, and selects the
        /// selected object again.
        /// </summary>
        private void FillLists()
        {
            updating = true;
            List<User> users = new List<User>(model.Data.Users);
            users.RemoveAll(delegate(User user) { return !FunctionRightGroupsFilter.EntryMatchesFilter(user.Name, usersHeader.CurrentFilterValue); });
            users.Sort(new NameComparer<User>());
            UsersList.Items.Clear();
            UsersList.Items.AddRange(users.ToArray());

            FunctionGroupsList.Items.Clear();
            FunctionGroupsList.Items.AddRange(FunctionRightGroupsFilter.FilterFunctionRightGroups(model.Data.FunctionRightGroups, functionGroupsHeader.CurrentFilterValue).ToArray());

            // A filtered tree shows its matches expanded; an unfiltered one keeps the nodes that
            // were expanded before.
            ExpandTreeStateVisitor expandState = new ExpandTreeStateVisitor(dataAccessGroupTree);
            new DataAccessGroupTreeFiller(dataAccessGroupTree).FillTree(model.Data.DataAccessGroups, dataAccessGroupsHeader.CurrentFilterValue);
            if (dataAccessGroupsHeader.CurrentFilterValue.Length == 0)
            {
                expandState.ResetOldState();
            }
            updating = false;
            SelectInLists();
        }

        /// <summary>
        /// Selects the selected object in its list and nothing in the others; a data access group's
        /// node is shown with its parents expanded.
        /// </summary>
        private void SelectInLists()
        {
            updating = true;
            UsersList.SelectedItem = selectedObject as User;
            FunctionGroupsList.SelectedItem = selectedObject as FunctionRightGroup;
            TreeNode groupNode = null;
            DataAccessGroup group = selectedObject as DataAccessGroup;
            if (group != null)
            {
                List<DataAccessGroup> parents = DataAccessGroup.GetParents(model.Data.DataAccessGroups, group);
                if (parents != null)
                {
                    foreach (DataAccessGroup parent in parents)
                    {
                        new ExpandVisitor(parent).Visit(dataAccessGroupTree.Nodes);
                    }
                }
                FindDataAccessGroupVisitor finder = new FindDataAccessGroupVisitor(group);
                finder.Visit(dataAccessGroupTree.Nodes);
                groupNode = finder.GroupNode;
            }
            dataAccessGroupTree.SelectedNode = groupNode;
            updating = false;
        }

        private bool Contains(IUserAdministratorDataObject dataObject)
        {
            if (dataObject is User)
            {
                return model.Data.Users.Contains((User)dataObject);
            }
            if (dataObject is FunctionRightGroup)
            {
                return model.Data.FunctionRightGroups.Contains((FunctionRightGroup)dataObject);
            }
            return model.Data.ContainsDataAccessGroup((DataAccessGroup)dataObject);
        }

        /// <summary>
        /// Shows the data after a change: an object that is gone is shown no more, a changed
        /// object that is there is selected.
        /// </summary>
        private void DataUpdated(IUserAdministratorDataObject changedObject)
        {
            if (selectedObject != null && !Contains(selectedObject))
            {
                selectedObject = null;
            }
            FillLists();
            if (changedObject != null && Contains(changedObject))
            {
                ShowObject(changedObject);
            }
            else
            {
                ShowView();
            }
        }

        private void UsersUpdated(User user)
        {
            DataUpdated(user);
        }

        private void FunctionGroupsUpdated(FunctionRightGroup group)
        {
            DataUpdated(group);
        }

        private void DataAccessGroupsUpdated(DataAccessGroup group)
        {
            DataUpdated(group);
        }

        private void FilterValueChanged(object sender, FilterValueChangedEventArgs args)
        {
            FillLists();
        }

        #endregion lists

        #region view

        /// <summary>
        /// Asks the shown view whether it may be left.
        /// </summary>
        private bool CanLeaveView()
        {
            return currentView == null || currentView.CleanupView();
        }

        /// <summary>
        /// Selects an object and shows its view; false when the shown view keeps the current one.
        /// </summary>
        private bool ShowObject(IUserAdministratorDataObject dataObject)
        {
            if (dataObject != selectedObject && !CanLeaveView())
            {
                SelectInLists();
                return false;
            }
            selectedObject = dataObject;
            SelectInLists();
            ShowView();
            return true;
        }

        /// <summary>
        /// Shows the view of the selected object with its current data.
        /// </summary>
        private void ShowView()
        {
            IDataView view = null;
            if (selectedObject is User)
            {
                if (userView == null)
                {
                    userView = new UserView(controller, model);
                }
                userView.SetUser((User)selectedObject);
                view = userView;
            }
            else if (selectedObject is FunctionRightGroup)
            {
                if (functionGroupView == null)
                {
                    functionGroupView = new FunctionGroupView(model);
                }
                functionGroupView.SetFunctionRightGroup((FunctionRightGroup)selectedObject);
                view = functionGroupView;
            }
            if (view != currentView)
            {
                viewPanel.Controls.Clear();
                if (view != null)
                {
                    Control viewControl = (Control)view;
                    viewControl.Dock = DockStyle.Fill;
                    viewPanel.Controls.Add(viewControl);
                }
                currentView = view;
            }
            viewTitleLabel.Text = currentView == null ? "" : currentView.ViewName;
        }

        private void usersList_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!updating && UsersList.SelectedItem != null)
            {
                ShowObject((User)UsersList.SelectedItem);
            }
        }

        /// <summary>
        /// A group pressed with the left button is shown when the button is released, as the press
        /// may start a drag onto the shown user.
        /// </summary>
        private void functionGroupsList_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!updating && FunctionGroupsList.SelectedItem != null && Control.MouseButtons != MouseButtons.Left)
            {
                ShowObject((FunctionRightGroup)FunctionGroupsList.SelectedItem);
            }
        }

        private void functionGroupsList_MouseUp(object sender, MouseEventArgs e)
        {
            if (FunctionGroupsList.SelectedItem != null)
            {
                ShowObject((FunctionRightGroup)FunctionGroupsList.SelectedItem);
            }
        }

        /// <summary>
        /// As for function groups, a group pressed with the left button is shown on its release.
        /// </summary>
        private void dataAccessGroupTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (!updating && e.Node != null && Control.MouseButtons != MouseButtons.Left)
            {
                ShowObject(((DataAccessGroupTreeItem)e.Node.Tag).DataAccessGroup);
            }
        }

        private void dataAccessGroupTree_MouseUp(object sender, MouseEventArgs e)
        {
            if (dataAccessGroupTree.SelectedNode != null)
            {
                ShowObject(((DataAccessGroupTreeItem)dataAccessGroupTree.SelectedNode.Tag).DataAccessGroup);
            }
        }

        #endregion view

        #region menu

        private void editMenu_DropDownOpening(object sender, System.EventArgs e)
        {
            undoMenuItem.Enabled = model.CanUndo;
            deleteMenuItem.Enabled = selectedObject != null;
        }

        private void saveMenuItem_Click(object sender, System.EventArgs e)
        {
            model.Store();
        }

        /// <summary>
        /// Loads another rights file in place of the data; closing then asks whether to store the
        /// restored data.
        /// </summary>
        private void restoreMenuItem_Click(object sender, System.EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "XML (*.xml)|*.xml";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    model.ExecuteCommand(new RestoreDataCommand(model, dialog.FileName), true);
                    model.Data.SetRestored();
                }
            }
        }

        private void settingsMenuItem_Click(object sender, System.EventArgs e)
        {
            if (controller.ShowSettings())
            {
                model.UpdateAll();
            }
        }

        /// <summary>
        /// Undoes the last command; every list and the view are shown again, as some commands name
        /// no object to update.
        /// </summary>
        private void undoMenuItem_Click(object sender, System.EventArgs e)
        {
            model.Undo();
            model.UpdateAll();
        }

        private void deleteMenuItem_Click(object sender, System.EventArgs e)
        {
            if (selectedObject != null)
            {
                List<IUserAdministratorDataObject> objects = new List<IUserAdministratorDataObject>();
                objects.Add(selectedObject);
                model.ExecuteCommand(new DeleteCommand(model.Data, objects), true);
            }
        }

        /// <summary>
        /// Adds a new object through its command, which selects it, and focuses its view.
        /// </summary>
        private void AddNew(ICommandInterface command)
        {
            model.ExecuteCommand(command, true);
            if (currentView != null)
            {
                currentView.SetInitialFocus();
            }
        }

        private void newUserMenuItem_Click(object sender, System.EventArgs e)
        {
            if (CanLeaveView())
            {
                AddNew(new AddUserCommand(model.Data, model.CreateNewUser()));
            }
        }

        private void newFunctionGroupMenuItem_Click(object sender, System.EventArgs e)
        {
            if (CanLeaveView())
            {
                AddNew(new AddFunctionRightGroupCommand(model.Data, model.CreateNewFunctionRightGroup()));
            }
        }

        /// <summary>
        /// The new group goes below the selected group, or to the root with none selected.
        /// </summary>
        private void newDataAccessGroupMenuItem_Click(object sender, System.EventArgs e)
        {
            if (CanLeaveView())
            {
                AddNew(new AddDataAccessGroupCommand(model.Data, model.CreateDataAccessGroup(), selectedObject as DataAccessGroup));
            }
        }

        #endregion menu

        #region drag and drop, renaming

        private void functionGroupsList_MouseDown(object sender, MouseEventArgs e)
        {
            Size dragSize = SystemInformation.DragSize;
            dragStartArea = new Rectangle(new Point(e.X - dragSize.Width / 2, e.Y - dragSize.Height / 2), dragSize);
        }

        /// <summary>
        /// Drags the pressed group once the mouse leaves the drag start area; afterwards the
        /// shown object is selected again.
        /// </summary>
        private void functionGroupsList_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && FunctionGroupsList.SelectedItem != null && !dragStartArea.Contains(e.Location))
            {
                FunctionGroupsList.DoDragDrop(FunctionGroupsList.SelectedItem, DragDropEffects.Copy);
                SelectInLists();
            }
        }

        private void dataAccessGroupTree_MouseDown(object sender, MouseEventArgs e)
        {
            pressedNode = dataAccessGroupTree.GetNodeAt(e.X, e.Y);
        }

        /// <summary>
        /// Drags the pressed node: Mono names the node under the mouse when the drag starts.
        /// </summary>
        private void dataAccessGroupTree_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (pressedNode == null)
            {
                return;
            }
            DataAccessGroup group = ((DataAccessGroupTreeItem)pressedNode.Tag).DataAccessGroup;
            dataAccessGroupTree.DoDragDrop(group, DragDropEffects.Copy | DragDropEffects.Move);
            SelectInLists();
        }

        private void dataAccessGroupTree_DragOver(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(DataAccessGroup)))
            {
                e.Effect = DragDropEffects.Move;
            }
        }

        /// <summary>
        /// A group dropped on another group moves below it, one dropped on empty space to the
        /// root; ChangeParentCommand refuses a move below the group itself or its children.
        /// </summary>
        private void dataAccessGroupTree_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(DataAccessGroup)))
            {
                DataAccessGroup group = (DataAccessGroup)e.Data.GetData(typeof(DataAccessGroup));
                TreeNode node = dataAccessGroupTree.GetNodeAt(dataAccessGroupTree.PointToClient(new Point(e.X, e.Y)));
                DataAccessGroup newParent = node == null ? null : ((DataAccessGroupTreeItem)node.Tag).DataAccessGroup;
                model.ExecuteCommand(new ChangeParentCommand(model, group, newParent), true);
            }
        }

        /// <summary>
        /// Renames a group through a command; a name that another group has is refused. The tree
        /// itself keeps the old text, as it is filled again from the data.
        /// </summary>
        private void dataAccessGroupTree_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            e.CancelEdit = true;
            DataAccessGroup group = ((DataAccessGroupTreeItem)e.Node.Tag).DataAccessGroup;
            if (e.Label == null || e.Label == group.Name)
            {
                return;
            }
            if (model.Data.DataAccessGroupByName(e.Label) != null)
            {
                MessageBox.Show(model.TextManager.GetString("NameAlreadyExists"), model.TextManager.GetString("NameError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            model.ExecuteCommand(new NameChangeCommand(group, e.Label), true);
        }

        #endregion

        /// <summary>
        /// Leaves the model's, the headers' and the language's events, so that a new main window
        /// on the same model works alone. The views of this window subscribed to the model too.
        /// </summary>
        private void UserAdministratorMainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            model.UsersUpdated = null;
            model.FunctionGroupsUpdated = null;
            model.DataAccessGroupsUpdated = null;
            HeaderControl.FilterValueChangedEvent -= FilterValueChanged;
            model.TextManager.CultureChanged -= CultureUpdate;
            if (userView != null)
            {
                model.TextManager.CultureChanged -= userView.CultureUpdate;
            }
            if (functionGroupView != null)
            {
                model.TextManager.CultureChanged -= functionGroupView.CultureUpdate;
            }
        }
    }
}
