/*
 * Exercises the main form end to end on the test rights file. The tests list and select users,
 * groups and access groups, create and delete objects, filter, move and rename access groups,
 * restore data, and open a second form on the same model. Actions go through menu clicks, model
 * commands, or private handlers called by reflection. Most tests end by undoing, checking that
 * both the data and the lists and tree shown return to their earlier state.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace UserAdministrator2.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void MainWindowListsTheRightsFileAndShowsTheSelectedUser()
        {
            using (MainWindow window = new MainWindow())
            {
                // Both lists are sorted by name, although the file holds the groups in the order
                // Sales, Accounting, Support.
                Assert.Equal(new[] { "alice", "bob", "carol" }, MainWindow.Texts(window.Users.Items));
                Assert.Equal(new[] { "Accounting", "Sales", "Support" }, MainWindow.Texts(window.FunctionGroups.Items));
                Assert.Equal(new[] { "Company", "Partners" }, MainWindow.Texts(window.Tree.Nodes));
                Assert.NotNull(window.Node("Company/North/Hamburg"));

                window.Users.SelectedIndex = 0;
                UserView view = Assert.IsType<UserView>(window.View);
                Assert.Same(window.Model.Data.UserByName("alice"), view.ActiveUser);
                // Selecting a function group switches the view and clears the user selection.
                window.FunctionGroups.SelectedIndex = 0;
                Assert.IsType<FunctionGroupView>(window.View);
                Assert.Equal(-1, window.Users.SelectedIndex);
            }
        }

        [Fact]
        public void NewObjectsAreAddedSelectedAndUndone()
        {
            using (MainWindow window = new MainWindow())
            {
                window.SelectGroup("Partners");
                // The new access group goes below the selected one and becomes the selected tree
                // node.
                window.Click("newDataAccessGroupMenuItem");
                DataAccessGroup partners = window.Model.Data.DataAccessGroupByName("Partners");
                Assert.Equal("New data access group", Assert.Single(partners.Children).Name);
                Assert.Same(partners.Children[0], ((DataAccessGroupTreeItem)window.Tree.SelectedNode.Tag).DataAccessGroup);

                window.Click("newFunctionGroupMenuItem");
                // The second new group gets the suffix "(2)" because the default name is already
                // taken. Selecting it clears the tree selection.
                window.Click("newFunctionGroupMenuItem");
                Assert.Equal("New function group (2)", ((FunctionRightGroup)window.FunctionGroups.SelectedItem).Name);
                Assert.Null(window.Tree.SelectedNode);

                window.Click("newUserMenuItem");
                Assert.Equal("New user", ((User)window.Users.SelectedItem).Name);
                Assert.True(((UserView)window.View).ActiveUser.IsNew);

                // One undo for each of the four new objects. The view goes away with the undone
                // user, and nothing is left to undo.
                window.Click("undoMenuItem");
                window.Click("undoMenuItem");
                window.Click("undoMenuItem");
                window.Click("undoMenuItem");
                Assert.Null(window.View);
                Assert.Equal(3, window.Users.Items.Count);
                Assert.Equal(3, window.FunctionGroups.Items.Count);
                Assert.Empty(partners.Children);
                Assert.False(window.Model.CanUndo);
            }
        }

        [Fact]
        public void DeletedGroupWithChildrenComesBackOnUndo()
        {
            using (MainWindow window = new MainWindow())
            {
                window.SelectGroup("Company/North");
                // Deleting North also removes its child Hamburg.
                window.Click("deleteMenuItem");
                Assert.Null(window.Model.Data.DataAccessGroupByName("Hamburg"));
                Assert.Null(window.Node("Company/North"));

                window.Click("undoMenuItem");
                Assert.NotNull(window.Node("Company/North/Hamburg"));
                // Undo restores the whole subtree, and alice is again a member of the same North
                // object.
                Assert.Same(window.Model.Data.DataAccessGroupByName("North"), window.Model.Data.UserByName("alice").DataAccessGroupMember);

                UserAdministratorData data = window.Model.Data;
                // Two groups from different branches are deleted in one DeleteCommand, so a single
                // undo must bring both back.
                window.Model.ExecuteCommand(new DeleteCommand(data, new List<IUserAdministratorDataObject> { data.DataAccessGroupByName("Hamburg"), data.DataAccessGroupByName("Munich") }), true);
                window.Click("undoMenuItem");
                Assert.NotNull(window.Node("Company/North/Hamburg"));
                Assert.NotNull(window.Node("Company/South/Munich"));

                // Index 2 in the sorted list is carol. Deleting the selected user leaves no view.
                window.Users.SelectedIndex = 2;
                window.Click("deleteMenuItem");
                Assert.Null(window.Model.Data.UserByName("carol"));
                Assert.Null(window.View);
            }
        }

        [Fact]
        public void HeaderFiltersFilterTheirSection()
        {
            using (MainWindow window = new MainWindow())
            {
                // With this entry type each change of the filter text filters at once, so setting
                // Text is enough.
                window.Model.FilterEntry = UserAdministratorModel.FilterEntryType.eOnKeyPressed;
                // "LI" keeps only alice, so matching ignores case. Likewise "s" keeps Support,
                // whose only s is upper case, and drops Accounting.
                window.Find<HeaderControl>("usersHeader").Controls.Find("filterTextBox", true)[0].Text = "LI";
                Assert.Equal(new[] { "alice" }, MainWindow.Texts(window.Users.Items));
                window.Find<HeaderControl>("functionGroupsHeader").Controls.Find("filterTextBox", true)[0].Text = "s";
                Assert.Equal(new[] { "Sales", "Support" }, MainWindow.Texts(window.FunctionGroups.Items));

                window.Find<HeaderControl>("dataAccessGroupsHeader").Controls.Find("filterTextBox", true)[0].Text = "burg";
                // The tree keeps only matching groups and their ancestors. Hamburg's branch
                // remains while Partners and South go, the match is highlighted and its ancestors
                // are expanded.
                Assert.Equal(new[] { "Company" }, MainWindow.Texts(window.Tree.Nodes));
                Assert.Equal(new[] { "North" }, MainWindow.Texts(window.Node("Company").Nodes));
                Assert.Equal(Color.Yellow, window.Node("Company/North/Hamburg").BackColor);
                Assert.True(window.Node("Company/North").IsExpanded);
                // Each header filters only its own section: one user plus two function groups
                // makes 3.
                Assert.Equal(3, window.Users.Items.Count + window.FunctionGroups.Items.Count);
            }
            // Without a main window, no one has subscribed to the filter event.
            HeaderControl header = new HeaderControl();
            // With a null sender and no handlers, raising the event must still store the filter
            // value.
            header.OnFilterValueChanged(null, new FilterValueChangedEventArgs { CurrentFilterText = "x" });
            Assert.Equal("x", header.CurrentFilterValue);
        }

        [Fact]
        public void GroupsMoveBelowOtherGroupsButNotBelowTheirOwnChildren()
        {
            using (MainWindow window = new MainWindow())
            {
                UserAdministratorData data = window.Model.Data;
                // The moved group is selected at its new place under Hamburg.
                window.Model.ExecuteCommand(new ChangeParentCommand(window.Model, data.DataAccessGroupByName("Partners"), data.DataAccessGroupByName("Hamburg")), true);
                Assert.NotNull(window.Node("Company/North/Hamburg/Partners"));
                Assert.Same(window.Node("Company/North/Hamburg/Partners"), window.Tree.SelectedNode);

                // Munich lies inside Company, so this move would make Company its own ancestor,
                // and it is refused.
                ChangeParentCommand refused = new ChangeParentCommand(window.Model, data.DataAccessGroupByName("Company"), data.DataAccessGroupByName("Munich"));
                window.Model.ExecuteCommand(refused, true);
                Assert.False(refused.Executed);
                // Partners now sits below Hamburg, leaving Company as the only root.
                Assert.Equal(new[] { "Company" }, MainWindow.Texts(window.Tree.Nodes));

                // A null parent moves North to the top level.
                window.Model.ExecuteCommand(new ChangeParentCommand(window.Model, data.DataAccessGroupByName("North"), null), true);
                Assert.Equal(new[] { "Company", "North" }, MainWindow.Texts(window.Tree.Nodes));
                // Two undos take back the North move and the Partners move, so the refused command
                // added no undo step.
                window.Click("undoMenuItem");
                window.Click("undoMenuItem");
                Assert.Equal(new[] { "Company", "Partners" }, MainWindow.Texts(window.Tree.Nodes));
                Assert.NotNull(window.Node("Company/North/Hamburg"));
            }
        }

        [Fact]
        public void RenamedGroupIsSelectedInTheRefilledTreeThatKeepsItsExpandedNodes()
        {
            using (MainWindow window = new MainWindow())
            {
                window.Node("Company").Expand();
                window.Node("Company/North").Expand();
                window.Node("Partners").BeginEdit();
                // The label edit handler is called by reflection with the new label, as if the
                // user had finished editing the node.
                typeof(UserAdministratorMainForm).GetMethod("dataAccessGroupTree_AfterLabelEdit", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(window.Form, new object[] { window.Tree, new NodeLabelEditEventArgs(window.Node("Partners"), "Partner firms") });

                Assert.Equal("Partner firms", ((DataAccessGroupTreeItem)window.Tree.SelectedNode.Tag).Name);
                // The tree is refilled after the rename. Expansion state carries over, and the
                // renamed group is selected.
                Assert.True(window.Node("Company/North").IsExpanded);
                Assert.False(window.Node("Company/South").IsExpanded);
                window.Click("undoMenuItem");
                Assert.Equal(new[] { "Company", "Partners" }, MainWindow.Texts(window.Tree.Nodes));
            }
        }

        [Fact]
        public void UndoTakesBackEachKindOfChange()
        {
            using (MainWindow window = new MainWindow())
            {
                UserAdministratorModel model = window.Model;
                User carol = model.Data.UserByName("carol");
                DataAccessGroup partners = model.Data.DataAccessGroupByName("Partners");
                FunctionRightGroup sales = model.Data.FunctionRightGroupByName("Sales");
                window.Users.SelectedItem = carol;

                // Five commands of different kinds, each taken back by one undo click below.
                model.ExecuteCommand(new NameChangeCommand(carol, "carola"), true);
                model.ExecuteCommand(new SetDataAccessGroupCommand(model, carol, partners, carol), false);
                model.ExecuteCommand(new AddReadOnlyDataAccessGroupCommand(carol, partners), true);
                model.ExecuteCommand(new AddUserFunctionGroupCommand(model.Data, carol, sales), true);
                model.ExecuteCommand(new UpdatePasswordCommand(carol, "pw"), false);
                // The renamed user stays selected in the list.
                Assert.Equal("carola", ((User)window.Users.SelectedItem).Name);

                for (int i = 0; i < 5; i++)
                {
                    window.Click("undoMenuItem");
                }
                Assert.Equal("carol", carol.Name);
                Assert.Null(carol.DataAccessGroupMember);
                Assert.Empty(carol.ReadOnlyDataAccessGroups);
                Assert.Empty(carol.FunctionGroupMember);
                Assert.Equal("", carol.Password);
                Assert.Equal("carol", ((User)window.Users.SelectedItem).Name);
                // Five undos matched the five commands exactly, so the undo history is now empty.
                Assert.False(model.CanUndo);
            }
        }

        [Fact]
        public void RestoredDataIsShownAndUndone()
        {
            using (MainWindow window = new MainWindow())
            {
                UserAdministratorData data = new UserAdministratorData();
                data.Add(new User("zoe", false));
                string file = TestData.TempFile();
                new DataLoader(window.Model).StoreFile(data, file);

                // The restore replaces the data with the stored file, which holds only zoe, so the
                // access group tree becomes empty.
                window.Model.ExecuteCommand(new RestoreDataCommand(window.Model, file), true);
                window.Model.Data.SetRestored();
                Assert.Equal(new[] { "zoe" }, MainWindow.Texts(window.Users.Items));
                Assert.Empty(window.Tree.Nodes);

                window.Click("undoMenuItem");
                Assert.Equal(3, window.Users.Items.Count);
                // Undo brings back the earlier data, which is then marked as modified.
                Assert.Equal(UserAdministratorData.ModificationStatusType.eModified, window.Model.Data.ModificationStatus);
            }
        }

        [Fact]
        public void NewWindowOnTheSameModelWorksAfterTheFirstIsClosed()
        {
            MainWindow first = new MainWindow();
            // A user is selected before the first window is closed and disposed.
            first.Users.SelectedIndex = 0;
            first.Dispose();
            using (UserAdministratorMainForm form = new UserAdministratorMainForm(new UserAdministrator(), first.Model))
            {
                form.Show();
                // Changing to the culture already in use runs a culture change after the first
                // form is gone. The new form must still handle a new user afterwards.
                first.Model.TextManager.ChangeCulture(first.Model.TextManager.CurrentCulture);
                MainWindow.Click(form, "newUserMenuItem");
                ListBox users = (ListBox)((HeaderControl)form.Controls.Find("usersHeader", true)[0]).Control;
                Assert.Equal("New user", ((User)users.SelectedItem).Name);
                form.Close();
            }
        }
    }
}
