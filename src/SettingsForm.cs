/*
 * Settings dialog for choosing the interface language, when filter entry applies, and which data
 * access groups are shown. The constructor loads the translated texts and fills the three combo
 * boxes from the current model values. Only the OK button writes the choices back to the model;
 * Cancel closes without changing it.
 */
using System;
using System.Windows.Forms;

namespace UserAdministrator2
{
    partial class SettingsForm : System.Windows.Forms.Form
    {


        UserAdministrator controller;
        UserAdministratorModel model;

        public SettingsForm( UserAdministrator controller, UserAdministratorModel model )
        {
            //
            // Required for Windows Form Designer support
            //

            InitializeComponent();

            BackColor = UISettings.FormBackgroundColor;
                        
            this.controller = controller;
            this.model = model;

            // Texts

            Text = model.TextManager.GetString( "Settings" );
            languageLabel.Text = model.TextManager.GetString( "Language" );
            okButton.Text = model.TextManager.GetString( "OKButtonLabel" );
            cancelButton.Text = model.TextManager.GetString( "CancelButtonLabel" );

            // language

            languageSelectionComboBox.DataSource = AvailableLanguages;
            languageSelectionComboBox.DisplayMember = "Name";

            // Index 0 is the operating system default, which stays selected when no listed
            // language id matches the current culture.
            languageSelectionComboBox.SelectedIndex = 0;
            int i = 0;
            // The directory scan runs again here and builds the list in the same order as the data
            // source, so the positions line up.
            foreach (Language language in AvailableLanguages)
            {
                if (language.Id == model.TextManager.CurrentCulture)
                {
                    languageSelectionComboBox.SelectedIndex = i;
                }
                i++;
            }

            // filter

            filterLabel.Text = model.TextManager.GetString( "FilterEntryLabel" );
            userDataLabel.Text = model.TextManager.GetString( "UserDataAccessGroupsLabel" );

            filterComboBox.DataSource = AvailableFilterTypes;
            // The combo index is used directly as the enum value. This works while the enum values
            // run 0, 1 and so on in order, and the same applies to the data access group filter
            // below.
            filterComboBox.SelectedIndex = (int)model.FilterEntry;
            
            // data access groups

            userDataComboBox.DataSource = AvailableDataAccessGroupFilters;
            userDataComboBox.SelectedIndex = (int)model.DataAccessGroupFilter;
        }


        private void languageSelectionComboBox_SelectedIndexChanged( object sender, EventArgs e )
        {
           
        }


        private void cancelButton_Click( object sender, EventArgs e )
        {
            Close();
        }

        private void okButton_Click( object sender, EventArgs e )
        {
            model.TextManager.ChangeCulture( ((Language)languageSelectionComboBox.SelectedItem).Id );
            model.FilterEntry = (UserAdministratorModel.FilterEntryType)filterComboBox.SelectedIndex;
            model.DataAccessGroupFilter = (UserAdministratorModel.DataAccessGroupFilterType)userDataComboBox.SelectedIndex;
            // Setting OK lets a caller using ShowDialog tell that the settings were applied.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
