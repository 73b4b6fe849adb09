using System.Windows.Forms;

namespace UserAdministrator2
{
    /// <summary>
    /// Dialog for choosing one data access group from the tree of all groups.
    /// </summary>
    partial class DataAccessGroupSelectionForm : Form
    {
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
                if (dataAccessGroupTree.SelectedNode == null)
                {
                    return null;
                }
                return ((DataAccessGroupTreeItem)dataAccessGroupTree.SelectedNode.Tag).DataAccessGroup;
            }
            set
            {
                FindDataAccessGroupVisitor visitor = new FindDataAccessGroupVisitor(value);
                visitor.Visit(dataAccessGroupTree.Nodes);
                dataAccessGroupTree.SelectedNode = visitor.GroupNode;
            }
        }
    }
}
