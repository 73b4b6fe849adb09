using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace UserAdministrator2
{
    partial class SettingsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.languageLabel = new System.Windows.Forms.Label();
            this.languageSelectionComboBox = new System.Windows.Forms.ComboBox();
            this.filterComboBox = new System.Windows.Forms.ComboBox();
            this.filterLabel = new System.Windows.Forms.Label();
            this.userDataComboBox = new System.Windows.Forms.ComboBox();
            this.userDataLabel = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.Location = new System.Drawing.Point(315, 207);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 0;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Location = new System.Drawing.Point(234, 207);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // languageLabel
            // 
            this.languageLabel.AutoSize = true;
            this.languageLabel.Location = new System.Drawing.Point(15, 26);
            this.languageLabel.Name = "languageLabel";
            this.languageLabel.Size = new System.Drawing.Size(58, 13);
            this.languageLabel.TabIndex = 2;
            this.languageLabel.Text = "Language:";
            // 
            // languageSelectionComboBox
            // 
            this.languageSelectionComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.languageSelectionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.languageSelectionComboBox.FormattingEnabled = true;
            this.languageSelectionComboBox.Location = new System.Drawing.Point(167, 23);
            this.languageSelectionComboBox.Name = "languageSelectionComboBox";
            this.languageSelectionComboBox.Size = new System.Drawing.Size(178, 21);
            this.languageSelectionComboBox.TabIndex = 3;
            this.languageSelectionComboBox.SelectedIndexChanged += new System.EventHandler(this.languageSelectionComboBox_SelectedIndexChanged);
            // 
            // filterComboBox
            // 
            this.filterComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.filterComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.filterComboBox.FormattingEnabled = true;
            this.filterComboBox.Location = new System.Drawing.Point(167, 21);
            this.filterComboBox.Name = "filterComboBox";
            this.filterComboBox.Size = new System.Drawing.Size(178, 21);
            this.filterComboBox.TabIndex = 5;
            // 
            // filterLabel
            // 
            this.filterLabel.AutoSize = true;
            this.filterLabel.Location = new System.Drawing.Point(15, 24);
            this.filterLabel.Name = "filterLabel";
            this.filterLabel.Size = new System.Drawing.Size(58, 13);
            this.filterLabel.TabIndex = 4;
            this.filterLabel.Text = "Filter entry:";
            // 
            // userDataComboBox
            // 
            this.userDataComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.userDataComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.userDataComboBox.FormattingEnabled = true;
            this.userDataComboBox.Location = new System.Drawing.Point(167, 64);
            this.userDataComboBox.Name = "userDataComboBox";
            this.userDataComboBox.Size = new System.Drawing.Size(178, 21);
            this.userDataComboBox.TabIndex = 7;
            // 
            // userDataLabel
            // 
            this.userDataLabel.AutoSize = true;
            this.userDataLabel.Location = new System.Drawing.Point(15, 67);
            this.userDataLabel.Name = "userDataLabel";
            this.userDataLabel.Size = new System.Drawing.Size(133, 13);
            this.userDataLabel.TabIndex = 6;
            this.userDataLabel.Text = "User Data Access Groups:";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.userDataComboBox);
            this.groupBox1.Controls.Add(this.filterLabel);
            this.groupBox1.Controls.Add(this.userDataLabel);
            this.groupBox1.Controls.Add(this.filterComboBox);
            this.groupBox1.Location = new System.Drawing.Point(22, 80);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(368, 103);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.languageSelectionComboBox);
            this.groupBox2.Controls.Add(this.languageLabel);
            this.groupBox2.Location = new System.Drawing.Point(22, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(368, 62);
            this.groupBox2.TabIndex = 9;
            this.groupBox2.TabStop = false;
            // 
            // SettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(402, 242);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.MinimumSize = new System.Drawing.Size(418, 280);
            this.Name = "SettingsForm";
            this.Text = "Settings";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

     

 
        #endregion

        private Button cancelButton;
        private Button okButton;
        private Label languageLabel;
        private ComboBox languageSelectionComboBox;
        private ComboBox filterComboBox;
        private Label filterLabel;
        private ComboBox userDataComboBox;
        private Label userDataLabel;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private class Language
        {
            private string id;
            private string name;

            public Language( string name, string id )
            {
                this.name = name;
                this.id = id;
            }

            public string Id
            {
                get
                {
                    return id;
                }
            }

            public string Name
            {
                get
                {
                    return name;
                }
            }
        }

        ReadOnlyCollection<string> AvailableFilterTypes
        {
            get
            {
                List<string> availableFilterTypes = new List<string>( );
                foreach (object enumValue in Enum.GetValues (typeof (UserAdministratorModel.FilterEntryType)))
                {
                    availableFilterTypes.Add( FindEnumText( (UserAdministratorModel.FilterEntryType)enumValue ) );
                }
                return availableFilterTypes.AsReadOnly( );
            }
        }

        string FindEnumText( UserAdministratorModel.FilterEntryType enumValue )
        {
            switch (enumValue)
            {
                case UserAdministratorModel.FilterEntryType.eOnKeyPressed: return model.TextManager.GetString( "OnKeyPressed" );
                case UserAdministratorModel.FilterEntryType.eOnEnter: return model.TextManager.GetString( "OnEnter" );
            }
            return "<Undefined>";
        }

        ReadOnlyCollection<string> AvailableDataAccessGroupFilters
        {
            get
            {
                List<string> availableDataAccessGroupFilters = new List<string>( );
                foreach (object enumValue in Enum.GetValues (typeof (UserAdministratorModel.DataAccessGroupFilterType)))
                {
                    availableDataAccessGroupFilters.Add( FindEnumText( (UserAdministratorModel.DataAccessGroupFilterType)enumValue ) );
                }
                return availableDataAccessGroupFilters.AsReadOnly( );
            }
        }

        string FindEnumText( UserAdministratorModel.DataAccessGroupFilterType enumValue )
        {
            switch (enumValue)
            {
                case UserAdministratorModel.DataAccessGroupFilterType.eShowAll: return model.TextManager.GetString( "ShowAll" );
                case UserAdministratorModel.DataAccessGroupFilterType.eShowOnlyActiveGroups: return model.TextManager.GetString( "ShowOnlyActiveGroups" );
            }
            return "<Undefined>";
        }



        ReadOnlyCollection<Language> AvailableLanguages
        {
            get
            {
                List<Language> availableLanguages = new List<Language>();
                availableLanguages.Add (new Language ("Default (Windows)", "OperatingSystem"));
                availableLanguages.Add (new Language ("English", "en"));

                string[] localDirectories = Directory.GetDirectories (Path.GetDirectoryName (Assembly.GetEntryAssembly( ).Location));
                foreach (string directory in localDirectories)
                {
                    DirectoryInfo info = new DirectoryInfo (directory);
                    FileInfo[] files = info.GetFiles ("*.resources.dll");
                    if (files.Length > 0)
                    {
                        try
                        {
                            CultureInfo culture = CultureInfo.GetCultureInfo (info.Name);
                            TextInfo textInfo = culture.TextInfo;
                            string name = culture.NativeName;
                            string id = culture.IetfLanguageTag;
                            availableLanguages.Add (new Language (textInfo.ToTitleCase (name), id));
                        }
                        catch (Exception)
                        {
                        }
                    }
                }

                return availableLanguages.AsReadOnly();
            }
        }
        
    }
}
