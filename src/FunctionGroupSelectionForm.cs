/*
 * Lets the user pick several function right groups at once. The constructor fills an owner-drawn,
 * multi-select list with the model's groups, passed through FunctionRightGroupsFilter with an
 * empty filter text, and the caller reads Groups after the dialog closes. GUIHelper draws each
 * item by casting it to IUserAdministratorDataObject to get its name.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace UserAdministrator2
{
    /// <summary>
    /// Dialog for choosing function right groups from all groups, sorted by name.
    /// </summary>
    partial class FunctionGroupSelectionForm : Form
    {
        public FunctionGroupSelectionForm(UserAdministratorModel model)
        {
            InitializeComponent();
            BackColor = UISettings.FormBackgroundColor;
            functionGroupListBox.BackColor = UISettings.ControlBackgroundColor;

            Text = model.TextManager.GetString("FunctionGroupLabel");
            okButton.Text = model.TextManager.GetString("OKButtonLabel");
            cancelButton.Text = model.TextManager.GetString("CancelButtonLabel");

            functionGroupListBox.Items.AddRange(FunctionRightGroupsFilter.FilterFunctionRightGroups(model.Data.FunctionRightGroups, "").ToArray());
        }

        /// <summary>
        /// The selected groups, in list order.
        /// </summary>
        public List<FunctionRightGroup> Groups
        {
            get
            {
                List<FunctionRightGroup> groups = new List<FunctionRightGroup>();
                // SelectedItems is untyped, so each item is cast here; with nothing selected the
                // result is an empty list, not null.
                foreach (FunctionRightGroup group in functionGroupListBox.SelectedItems)
                {
                    groups.Add(group);
                }
                return groups;
            }
        }

        private void functionGroupListBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            GUIHelper.DrawFunctionGroup(sender, e);
        }
    }
}
