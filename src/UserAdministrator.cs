/*
 * Application entry point and controller. It creates the model once, then shows a new main form in
 * a loop until the data-modification check lets the program exit. Cancelling the store prompt
 * therefore reopens the main window. It also opens the settings and selection dialogs, turns data
 * access group and function group choices into model commands, and reads assembly attributes to
 * build the window title.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.Xml.Serialization;

namespace UserAdministrator2
{
   class UserAdministrator
   {
      UserAdministratorModel model;
      UserAdministratorMainForm mainForm;

      /// <summary>
      /// The main entry point for the application.
      /// </summary>
      [STAThread]
      static void Main()
      {
         // Both calls have to come before any window is created; SetCompatibleTextRenderingDefault
         // throws once a window exists.
         Application.EnableVisualStyles();
         Application.SetCompatibleTextRenderingDefault(false);
         // Any exception from construction or the run loop is shown in a message box, after which
         // Main returns and the process ends.
         try
         {
            UserAdministrator userAdministrator = new UserAdministrator();
            userAdministrator.Run();
         }
         catch (Exception e)
         {
            MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK);
         }
      }

      /// <summary>
      /// GetEntryAssembly can return null, for example when the process is started from unmanaged
      /// code; the constructor then falls back to this class's assembly.
      /// </summary>
      private Assembly entryAssembly = Assembly.GetEntryAssembly();

      /// <summary>
      ///  Constructor
      /// </summary>
      public UserAdministrator()
      {
         model = new UserAdministratorModel();

         if (this.entryAssembly == null)
         {
            this.entryAssembly = (typeof(UserAdministrator)).Assembly;
         }
      }

      /// <summary>
      /// Main application loop
      /// </summary>
      public void Run()
      {
         do
         {
            // A new form on each pass, because closing the form ends Application.Run and disposes
            // it.
            mainForm = new UserAdministratorMainForm(this, model);
            Application.Run(mainForm);
         }
         while (!CanExit());
      }

      private string GetModificationWarningText()
      {
         // eDataRestored gets the restored-data prompt; eModified and any other status get the
         // modified-data prompt.
         switch (model.Data.ModificationStatus)
         {
            case UserAdministratorData.ModificationStatusType.eModified:
               {
                  return model.TextManager.GetString("PromptStoreModifiedData");
               }
            case UserAdministratorData.ModificationStatusType.eDataRestored:
               {
                  return model.TextManager.GetString("PromptStoreRestoredData");
               }
         }
         return model.TextManager.GetString("PromptStoreModifiedData");
      }

      /// <summary>
      /// Check if any data has been modified, prompt whether to store them.
      /// </summary>
      public bool CheckModifiedData()
      {
         // Without modifications it returns true at once. Yes stores the data and returns true, No
         // discards the changes and returns true, and Cancel, which is also what closing the box
         // returns, gives false and keeps the application running.
         if (model.Data.Modified)
         {
            switch (MessageBox.Show(GetModificationWarningText(), model.TextManager.GetString("StoreTitle"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
            {
               case DialogResult.No:
                  {
                     break;
                  }
               case DialogResult.Yes:
                  {
                     new DataLoader(model).Store(model.Data);
                     break;
                  }
               case DialogResult.Cancel:
                  {              
                     return false;
                  }
            }
         }
         return true;
      }

      /// <summary>
      /// Check if any data has been modified, prompt whether to store them.
      /// </summary>
      private bool CanExit()
      {
         return CheckModifiedData();
      }

      /// <summary>
      /// Show application settings.
      /// </summary>
      public bool ShowSettings()
      {
         SettingsForm settingsForm = new SettingsForm(this, model);
         // True only when the dialog ends with OK.
         if (settingsForm.ShowDialog() == DialogResult.OK)
         {
            return true;
         }
         return false;
      }

      /// <summary>
      /// Select a new data access group for a user. Showing the selection dialog and executing a set command.
      /// </summary>
      /// <param name="user"></param>
      public void SelectDataAccessGroup(User user)
      {
         DataAccessGroup selectedDataAccessGroup = SelectDataAccessGroup(user.DataAccessGroupMember);

         // Cancelling the dialog yields null, and then no command is run.
         if (selectedDataAccessGroup != null)
         {
            model.ExecuteCommand(new SetDataAccessGroupCommand(model, user, selectedDataAccessGroup, user), false);
         }
      }

      public DataAccessGroup SelectDataAccessGroup(DataAccessGroup selectedDataAccessGroup)
      {
         DataAccessGroupSelectionForm dataAccessGroupSelectionForm = new DataAccessGroupSelectionForm(model);
         // The current group, if any, is preselected in the dialog.
         if (selectedDataAccessGroup != null)
         {
            dataAccessGroupSelectionForm.SelectedDataAccessGroup = selectedDataAccessGroup;
         }

         if (dataAccessGroupSelectionForm.ShowDialog() == DialogResult.OK)
         {
            // The dialog's selection on OK; any other result gives null.
            return dataAccessGroupSelectionForm.SelectedDataAccessGroup;
         }
         return null;
      }

      public string AssemblyVersion
      {
         get
         {
            if (entryAssembly != null)
            {
               Version ver = entryAssembly.GetName().Version;
               return string.Format("{0}.{1}", ver.Major, ver.Minor);
            }
            return "";
         }
      }

      public string AssemblyCompany
      {
         get
         {
            if (this.entryAssembly != null)
            {
               // The first AssemblyCompanyAttribute is used; an assembly without one yields an
               // empty string.
               object[] custAttributes = (object[])entryAssembly.GetCustomAttributes(typeof(AssemblyCompanyAttribute), true);

               if (custAttributes.Length == 0)
               {
                  return "";
               }

               AssemblyCompanyAttribute info = (AssemblyCompanyAttribute)custAttributes[0];
               return info.Company;
            }

            return "AlraLio";
         }
      }

      public string AssemblyTitle
      {
         get
         {
            if (this.entryAssembly != null)
            {
               // Same lookup as AssemblyCompany, applied to AssemblyTitleAttribute.
               object[] custAttributes = (object[])entryAssembly.GetCustomAttributes(typeof(AssemblyTitleAttribute), true);

               if (custAttributes.Length == 0)
               {
                  return "";
               }

               AssemblyTitleAttribute info = (AssemblyTitleAttribute)custAttributes[0];

               return info.Title;
            }

            return "UserAdministrator";
         }
      }

      public string AssemblyDescription
      {
         get
         {
            if (this.entryAssembly != null)
            {
               // Same lookup, applied to AssemblyDescriptionAttribute.
               object[] custAttributes = (object[])entryAssembly.GetCustomAttributes(typeof(AssemblyDescriptionAttribute), true);

               if (custAttributes.Length == 0)
               {
                  return "";
               }

               AssemblyDescriptionAttribute info = (AssemblyDescriptionAttribute)custAttributes[0];

               return info.Description;
            }

            return "";
         }
      }

      public string ApplicationTitle
      {
         get
         {
            // Joined with single spaces, so empty parts leave extra spaces, for example a trailing
            // space when there is no description.
            return string.Format("{0} {1} {2} {3}", AssemblyCompany, AssemblyTitle, AssemblyVersion, AssemblyDescription);
         }
      }

      internal void AddFunctionRightGroup(User user)
      {
         FunctionGroupSelectionForm functionGroupSelectionDialog = new FunctionGroupSelectionForm(this.model);
         if (functionGroupSelectionDialog.ShowDialog() == DialogResult.OK)
         {
            // Only the first selected group is added to the user.
            if (functionGroupSelectionDialog.Groups.Count > 0)
            {
               this.model.ExecuteCommand(new AddUserFunctionGroupCommand(this.model.Data, user, functionGroupSelectionDialog.Groups[0]), true);
            }
         }

      }
   }
}
