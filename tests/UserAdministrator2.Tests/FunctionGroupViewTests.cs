/*
 * Drives the function group view of a real main window. The tests select a group in the list,
 * reach the view's rights tree or name box through the control tree, and call the view's private
 * handlers by reflection to act like a user. Each step is checked against the group's rights or
 * name in the model, then taken back through the Undo menu item. This also shows that each click
 * or rename is one undoable step.
 */
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace UserAdministrator2.Tests
{
    public class FunctionGroupViewTests
    {
        /// <summary>
        /// Checks or unchecks a node as a click does.
        /// </summary>
        static void ClickCheckBox(FunctionGroupView view, TreeNode node)
        {
            // The check state is flipped first, then the handler runs with TreeViewAction.ByMouse,
            // so it gets the same arguments a mouse click would give it.
            node.Checked = !node.Checked;
            typeof(FunctionGroupView).GetMethod("rightsTree_AfterCheck", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(view, new object[] { node.TreeView, new TreeViewEventArgs(node, TreeViewAction.ByMouse) });
        }

        [Fact]
        public void CheckingARightGrantsTheRightsBelowItAndUndoTakesThemBack()
        {
            using (MainWindow window = new MainWindow())
            {
                FunctionRightGroup support = window.Model.Data.FunctionRightGroupByName("Support");
                window.FunctionGroups.SelectedItem = support;
                FunctionGroupView view = Assert.IsType<FunctionGroupView>(window.View);
                // The view's first root node is the application, with its rights below it.
                TreeNode application = ((TreeView)view.Controls.Find("rightsTree", true)[0]).Nodes[0];
                Assert.Equal("Sample Application", application.Text);
                Assert.Equal(new[] { "Customers", "Reports" }, MainWindow.Texts(application.Nodes));

                // Support starts with no rights in the test file. Checking the application node
                // grants its whole subtree, which the test expects to be six rights. The
                // application node itself is not one of them.
                ClickCheckBox(view, application);
                Assert.Equal(6, support.Rights.Count);
                TreeNode edit = application.Nodes[0].Nodes[1];
                // Unchecking Edit removes Edit and its child Delete, leaving 6 - 2 = 4 rights.
                // Since not everything below it is granted now, the application node shows
                // unchecked.
                ClickCheckBox(view, edit);
                Assert.Equal(new[] { "SAMPLE.Customers", "SAMPLE.Customers.View", "SAMPLE.Reports", "SAMPLE.Reports.Print" }, support.Rights);
                Assert.False(edit.Nodes[0].Checked);
                Assert.False(application.Checked);

                // The first undo restores only the Edit subtree. The second undoes the check on
                // the application node.
                window.Click("undoMenuItem");
                Assert.True(support.HasRight("SAMPLE.Customers.Edit.Delete"));
                Assert.True(edit.Nodes[0].Checked);
                Assert.True(application.Checked);
                window.Click("undoMenuItem");
                Assert.Empty(support.Rights);
                Assert.False(application.Nodes[1].Nodes[0].Checked);
            }
        }

        [Fact]
        public void RenamedGroupKeepsItsUsers()
        {
            using (MainWindow window = new MainWindow())
            {
                FunctionRightGroup sales = window.Model.Data.FunctionRightGroupByName("Sales");
                window.FunctionGroups.SelectedItem = sales;
                FunctionGroupView view = (FunctionGroupView)window.View;
                view.Controls.Find("groupNameTextBox", true)[0].Text = "Field sales";
                // Setting Text alone does not rename, so the private NameEntered handler is called
                // by reflection to commit the name.
                typeof(FunctionGroupView).GetMethod("NameEntered", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, null);

                // The list stays sorted, so the renamed group moves. It is still the same object,
                // still selected and still in alice's memberships.
                Assert.Equal(new[] { "Accounting", "Field sales", "Support" }, MainWindow.Texts(window.FunctionGroups.Items));
                Assert.Same(sales, window.FunctionGroups.SelectedItem);
                Assert.Same(sales, Assert.Single(window.Model.Data.UserByName("alice").FunctionGroupMember));
                window.Click("undoMenuItem");
                Assert.Equal("Sales", sales.Name);
            }
        }
    }
}
