using System.Windows.Forms;

namespace UserAdministrator2
{
    /// <summary>
    /// Dialog for choosing one data access group from the tree of all groups.
    /// </summary>
    partial class DataAccessGroupSelectionForm : Form
    {
        /// <summary>
        /// Kept from the tree's selection, as Mono clears the selected node when the dialog
        /// closes.
        /// </summary>
        private DataAccessGroup selectedDataAccessGroup;

        public DataAccessGroupSelectionForm(UserAdministratorModel model)
        {
            InitializeComponent();
            BackColor = UISettings.FormBackgroundColor;
            dataAccessGroupTree.BackColor = UISettings.ControlBackgroundColor;

            Text = model.TextManager.GetString("DataAccessGroupLabel");
            okButton.Text = model.TextManager.GetString("OKButtonLabel");
            cancelButton.Text = model.TextManager.GetString("CancelButtonLabel");

            ImageList iconList = new ImageList();
            iconList.Images.Add(GUIHelper.DataAccessGroupImage);
            dataAccessGroupTree.ImageList = iconList;
            new DataAccessGroupTreeFiller(dataAccessGroupTree).FillTree(model.Data.DataAccessGroups, "");
        }

        /// <summary>
        /// The group of the selected node, or null; setting it selects that group's node.
        /// </summary>
        public DataAccessGroup SelectedDataAccessGroup
        {
            get
            {
                return selectedDataAccessGroup;
            }
            set
            {
                FindDataAccessGroupVisitor visitor = new FindDataAccessGroupVisitor(value);
                visitor.Visit(dataAccessGroupTree.Nodes);
                dataAccessGroupTree.SelectedNode = visitor.GroupNode;
            }
        }

        private void dataAccessGroupTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            selectedDataAccessGroup = e.Node == null ? null : ((DataAccessGroupTreeItem)e.Node.Tag).DataAccessGroup;
        }
    }
}
