/*
 * Opens the real main form on a model whose data comes from a fresh copy of the test rights file,
 * and gives tests typed access to its controls by name. Lists, tree and view are looked up in the
 * form's control tree on every access, so they always reflect what the form currently shows. Menu
 * items are clicked by name, and Dispose closes the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace UserAdministrator2.Tests
{
    /// <summary>
    /// The main window shown on the test rights file, with its lists, view and menu.
    /// </summary>
    sealed class MainWindow : IDisposable
    {
        /// <summary>
        /// This field is initialized before the constructor body runs, so the form is built on this
        /// model.
        /// </summary>
        public readonly UserAdministratorModel Model = new UserAdministratorModel();
        public readonly UserAdministratorMainForm Form;

        public MainWindow()
        {
            Form = new UserAdministratorMainForm(new UserAdministrator(), Model);
            Form.Show();
            // Data is assigned after Show, so the lists and tree the tests read are filled by the
            // form in response to the new data.
            Model.Data = new DataLoader(Model).LoadFile(TestData.RightsFile());
        }

        public T Find<T>(string name) where T : Control
        {
            // Searches all nested controls and takes the first match. A missing name throws from
            // the index, and a control of another type throws from the cast.
            return (T)Form.Controls.Find(name, true)[0];
        }

        public ListBox Users
        {
            // The list sits inside a HeaderControl and is reached through its Control property.
            get { return (ListBox)Find<HeaderControl>("usersHeader").Control; }
        }

        public ListBox FunctionGroups
        {
            get { return (ListBox)Find<HeaderControl>("functionGroupsHeader").Control; }
        }

        public TreeView Tree
        {
            get { return Find<TreeView>("dataAccessGroupTree"); }
        }

        public Control View
        {
            get
            {
                Panel viewPanel = Find<Panel>("viewPanel");
                // The view panel holds the current view as its first child. With nothing selected
                // the panel is empty and this returns null.
                return viewPanel.Controls.Count == 0 ? null : viewPanel.Controls[0];
            }
        }

        public void Click(string menuItem)
        {
            Click(Form, menuItem);
        }

        /// <summary>
        /// Searches only the items directly in each top-level menu's drop-down. Every item with the
        /// given name is clicked, and an unknown name does nothing.
        /// </summary>
        public static void Click(Form form, string menuItem)
        {
            foreach (ToolStripMenuItem menu in form.MainMenuStrip.Items)
            {
                foreach (ToolStripItem item in menu.DropDownItems)
                {
                    if (item.Name == menuItem)
                    {
                        item.PerformClick();
                    }
                }
            }
        }

        public void SelectGroup(string path)
        {
            Tree.SelectedNode = Node(path);
        }

        /// <summary>
        /// The node at a path of names such as "Company/North".
        /// </summary>
        public TreeNode Node(string path)
        {
            TreeNodeCollection nodes = Tree.Nodes;
            TreeNode node = null;
            // Walks one level per name. For example, "Company/North" matches Company among the
            // roots, then North among its children. If names repeat on one level the last match
            // wins, and any name not found returns null.
            foreach (string name in path.Split('/'))
            {
                node = null;
                foreach (TreeNode child in nodes)
                {
                    if (child.Text == name)
                    {
                        node = child;
                    }
                }
                if (node == null)
                {
                    return null;
                }
                nodes = node.Nodes;
            }
            return node;
        }

        public static string[] Texts(System.Collections.IEnumerable items)
        {
            List<string> texts = new List<string>();
            foreach (object item in items)
            {
                // Tree nodes give their text. Any other item must be a data object, and its Name
                // is used.
                texts.Add(item is TreeNode ? ((TreeNode)item).Text : ((IUserAdministratorDataObject)item).Name);
            }
            return texts.ToArray();
        }

        public void Dispose()
        {
            // Closing first lets the form run its closing handling before it is disposed.
            Form.Close();
            Form.Dispose();
        }
    }
}
