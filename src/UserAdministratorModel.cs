using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Collections.ObjectModel;
using Microsoft.Win32;
using System.IO;


namespace UserAdministrator2
{
    /// <summary>
    /// Model for viewmodel access
    /// </summary>
    internal class UserAdministratorModel
    {
        #region Internal Types
        /// <summary>
        /// Filter enty type (Filter as you type or on enter-key)
        /// </summary>
        public enum FilterEntryType
        {
            /// <summary>
            /// Filter as you type
            /// </summary>
            eOnKeyPressed,
            /// <summary>
            /// Filter on enter key
            /// </summary>
            eOnEnter
        }

        /// <summary>
        /// Data-access group filter type
        /// </summary>
        public enum DataAccessGroupFilterType
        {
            /// <summary>
            /// Show all
            /// </summary>
            eShowAll,
            /// <summary>
            /// Uses only non-empty data-access groups
            /// </summary>
            eShowOnlyActiveGroups
        }

        #endregion

        #region Internal Events
        /// <summary>
        /// Global data changed event
        /// </summary>
        public delegate void DataUpdateEvent();
        /// <summary>
        /// User changed event delegate
        /// </summary>
        /// <param name="user">Changed user or null</param>
        public delegate void UserUpdateEvent(User user);
        /// <summary>
        /// Function right group changed event delegate
        /// </summary>
        /// <param name="group">Changed function right group or null</param>
        public delegate void FunctionGroupUpdateEvent(FunctionRightGroup group);
        /// <summary>
        /// Data-access group changed event delegate
        /// </summary>
        /// <param name="group">Changed data-access group or null</param>
        public delegate void DataAccessGroupUpdateEvent(DataAccessGroup group);
        #endregion

        #region Private Variables
        #region Language Manager
        /// <summary>
        /// Text manager for current language, 
        /// especially for rights localization
        /// </summary>
        private TextManager textManager;
        #endregion

        #region Data
        /// <summary>
        /// Access to objects
        /// </summary>
        private UserAdministratorData data;
        #endregion
        #endregion

        #region Public Variables
        #region Events
        /// <summary>
        /// Global data changed event
        /// Implementation should update all dependent models and views
        /// </summary>
        public DataUpdateEvent DataUpdated;
        /// <summary>
        /// Changed user event
        /// </summary>
        public UserUpdateEvent UsersUpdated;
        /// <summary>
        /// Changed function right group event
        /// </summary>
        public FunctionGroupUpdateEvent FunctionGroupsUpdated;
        /// <summary>
        /// Changed data-access group event
        /// </summary>
        public DataAccessGroupUpdateEvent DataAccessGroupsUpdated;
        #endregion

        #region Registry
        /// <summary>
        /// Filter entry type
        /// </summary>
        public FilterEntryType FilterEntry
        {
            get 
            {
                // The default of 0 is returned when the key exists but the value is missing; null
                // comes back only when the key itself is absent.
                object filterEntry = Registry.GetValue(RegistryPathUser, "FilterEntryType", 0);
                if (filterEntry != null)
                {
                    // Unboxing to the enum needs the stored value to be a DWORD; a value written
                    // as another registry type makes this cast throw.
                    return (FilterEntryType)filterEntry;
                }
                else
                {
                    return FilterEntryType.eOnKeyPressed;
                }
			}
            set
            {
                Registry.SetValue(RegistryPathUser, "FilterEntryType", (int)value);
            }
        }

        /// <summary>
        /// Data-access group filter type
        /// </summary>
        public DataAccessGroupFilterType DataAccessGroupFilter
        {
            get 
            {
                // Same pattern as FilterEntry: 0 when the value is missing, null when the key is
                // missing, and both end up as eShowAll.
                object filterType = Registry.GetValue(RegistryPathUser, "DataAccessGroupFilterType", 0);
                if (filterType != null)
                {
                    return (DataAccessGroupFilterType)filterType;
                }
                else
                {
                    return DataAccessGroupFilterType.eShowAll;
                }
            }
            set
            {
                Registry.SetValue(RegistryPathUser, "DataAccessGroupFilterType", (int)value);
            }
        }
        #endregion

        #region Data
        /// <summary>
        /// All application names (and rights)
        /// for rights administration
        /// </summary>
        protected List<UserAdminApplication> applications = new List<UserAdminApplication>();

        /// <summary>
        /// All application names (and rights)
        /// for rights administration
        /// </summary>
        public  ReadOnlyCollection<UserAdminApplication> Applications
        {
            get
            {
                return applications.AsReadOnly();
            }
        }
        #endregion

        #region Language Manager Access
        /// <summary>
        /// Text manager access
        /// </summary>
        public TextManager TextManager
        {
            get
            {
                return textManager;
            }
        }
        #endregion

        #region Data Access
        /// <summary>
        /// Data
        /// </summary>
        public UserAdministratorData Data
        {
            get
            {
                return data;
            }
            set
            {
                // Setting Data raises all three update events with null, so the handlers must
                // already be attached before this setter is used.
                data = value;
                UpdateAll();
            }
        }
        #endregion
        #endregion

        #region Private Members
        /// <summary>
        /// List of commands, which are executed
        /// </summary>
        private List<ICommandInterface> executedCommands = new List<ICommandInterface>();
        #endregion

        #region Constructor
        /// <summary>
        /// Standard constructor
        /// </summary>
        public UserAdministratorModel()
        {
            textManager = new TextManager();
            LoadApplicationRights();
            LoadData();
        }
        #endregion

        #region Data Load
        /// <summary>
        /// Load data
        /// </summary>
        public void LoadData()
        {
            try
            {
                // Without a rights file the tool starts with no users or groups; a file that
                // exists but cannot be loaded is an error, so that storing cannot overwrite it.
                data = new DataLoader(this).Load();
			}
			catch (Exception)
			{
                if (File.Exists(UserAdminSettings.RightFile))
                {
                    throw;
                }
                data = new UserAdministratorData();
			}
        }
        #endregion

        #region Application Rights
        /// <summary>
        /// XML File Registry Path
        /// </summary>
        public static String RegistryPath
        {
            get
            {
                return @"HKEY_LOCAL_MACHINE\Software\AlraLio\UserAdministration";
            }
        }

        /// <summary>
        /// XML User Registry Path
        /// </summary>
        public static String RegistryPathUser
        {
            get
            {
                return @"HKEY_CURRENT_USER\Software\AlraLio\UserAdministration";
            }
        }
        /// <summary>
        /// Loads the rights of all administrated applications from their XML files
        /// </summary>
        private void LoadApplicationRights()
        {
            // A relative default path is resolved against the process working directory, not the
            // executable's folder.
            DirectoryInfo dir = new DirectoryInfo((string)Registry.GetValue(RegistryPath, "ApplicationRights", ".\\ApplicationData"));
            if (!dir.Exists)
            {
                // Without a rights folder the constructor throws, so no model can be created at
                // all.
                throw new FileNotFoundException("No administrated applications found!");
            }
            FileInfo[] files = dir.GetFiles("*.xml");
            foreach (FileInfo file in files)
            {
                XmlDocument document = new XmlDocument();
                // With no resolver, external DTDs and entities named in the rights files are not
                // fetched.
                document.XmlResolver = null;
                document.Load(file.DirectoryName + "\\" + file.Name);
                XmlElement rootNode = document.DocumentElement;
                // Files whose root element is missing or named differently are skipped silently;
                // any other malformed file stops loading with an exception.
                if ((rootNode != null) && (rootNode.Name == "UserAdministratorRights"))
                {
                    XmlNode appRights = rootNode["Application"];
                    String name = appRights.Attributes["Name"].Value;
                    // The "Short" attribute is stored as the version string, while the numeric
                    // version comes from "Version".
                    String version = appRights.Attributes["Short"].Value;
                    // The invariant culture is required so that "1.5" parses as 1.5 on any machine
                    // locale; parsing with a comma-decimal locale would give a different result or
                    // fail.
                    double dVersion = Convert.ToDouble(appRights.Attributes["Version"].Value, System.Globalization.CultureInfo.InvariantCulture);
                    UserAdminApplication application = new UserAdminApplication(name, version, dVersion);
                    application.FunctionRights = LoadRights(appRights as XmlElement);
                    AddApplication(application);
                }
            }
        }

        /// <summary>
        /// Load inner object
        /// </summary>
        /// <param name="node">Xml node</param>
        /// <returns>List of function rights</returns>
        private ReadOnlyCollection<FunctionRight> LoadRights(XmlElement node)
        {
            List<FunctionRight> rightList = new List<FunctionRight>();
            // Only direct "Right" children are selected; the recursion below picks up nested
            // rights, so the result keeps the XML nesting.
            foreach (XmlNode rightNode in node.SelectNodes("Right"))
            {
                // A missing Id, DisplayName or Default element causes a NullReferenceException
                // that stops the whole load.
                String id = rightNode.Attributes["Id"].Value;
                XmlElement displayName = rightNode["DisplayName"];
                String defaultName = displayName["Default"].InnerText;
                FunctionRight right = new FunctionRight(id, defaultName,TextManager);
                 foreach (XmlNode localizationNode in displayName.SelectNodes("Translation"))
                 {
                     String language = localizationNode.Attributes["Language"].Value;
                     String translation = localizationNode.InnerText;
                     right.AddTranslation(language, translation);
                 }
                right.FunctionRights = LoadRights(rightNode as XmlElement);
                rightList.Add(right);
            }
            return rightList.AsReadOnly();
        }
        #endregion

        #region Data manager
        /// <summary>
        /// Adds application
        /// </summary>
        /// <param name="application">Application</param>
        public void AddApplication(UserAdminApplication application)
        {
            applications.Add(application);
        }

        /// <summary>
        /// Executes a command
        /// </summary>
        /// <param name="command">Command</param>
        /// <param name="requiresUpdate">true, if data must be updated</param>
        public void ExecuteCommand(ICommandInterface command, bool requiresUpdate)
        {
            // The data is marked modified before the command runs, so it stays flagged even if the
            // command ends up not executing.
            Data.SetModified();

            command.Execute();
            // Only commands that report success go onto the undo stack, so a failed command can
            // never be undone.
            if (command.Executed)
            {
                executedCommands.Add(command);
            }
            if (requiresUpdate)
            {
                UpdateData(command.UpdateDataObject);
            }
        }

        /// <summary>
        /// Update data
        /// </summary>
        /// <param name="updateObject">Updated object with available type</param>
        private void UpdateData(object updateObject)
        {
			try
			{
				// Exceptions thrown by handlers are swallowed here, so a failing view update does
				// not abort a command or an undo.
				if ((UsersUpdated != null) && (updateObject is User))
				{
					UsersUpdated((updateObject as User));
				}
				if ((FunctionGroupsUpdated != null) && (updateObject is FunctionRightGroup))
				{
					FunctionGroupsUpdated((updateObject as FunctionRightGroup));
				}
                if ((DataAccessGroupsUpdated != null) && (updateObject is DataAccessGroup))
				{
                    DataAccessGroupsUpdated((updateObject as DataAccessGroup));
				}
			}
			catch (Exception)
			{
			}
        }

        /// <summary>
        /// Update all
        /// </summary>
        public void UpdateAll()
        {
            // Unlike UpdateData, these calls are not null-checked, so every event needs a
            // subscriber or this throws.
            UsersUpdated(null);
            FunctionGroupsUpdated(null);
            DataAccessGroupsUpdated(null);
        }

        /// <summary>
        /// true, if any command can be undone
        /// </summary>
        public bool CanUndo
        {
            get
            {
                // Only the most recent command is checked; a command that cannot be undone blocks
                // undoing everything executed before it.
                return ((executedCommands.Count > 0) && executedCommands[executedCommands.Count - 1].CanUndo);
            }
        }

        /// <summary>
        /// Undoes last command
        /// </summary>
        public void Undo()
        {
            if (executedCommands.Count == 0)
            {
                return;
            }

            ICommandInterface lastCommand = executedCommands[executedCommands.Count - 1];
           
            // The command is removed from the stack after Undo returns, so if Undo throws it stays
            // on the stack and can be tried again.
            lastCommand.Undo();
            executedCommands.Remove(lastCommand);
            UpdateData(lastCommand.UpdateDataObject);
        }
        #endregion

        #region Object Creation

        /// <summary>
        /// Creates a new unique new user
        /// </summary>
        /// <returns>New user</returns>
        internal User CreateNewUser()
        {
            String newName = TextManager.GetString("NewUserName");
            // The plain localized name is used as is when free; otherwise numbering starts at 2,
            // for example "New user (2)", then "(3)".
            if (data.UserByName(newName) == null)
            {
                return new User(newName, true);
            }
            int value = 2;
            // Each candidate is checked in turn, so the first free number is taken even when it
            // fills a gap, such as "(2)" when "(3)" exists.
            while (data.UserByName(newName + " (" + value.ToString() + ")") != null)
            {
                value++;
            }
            // The name is only checked against current data, so creating two users before either
            // is added gives both the same name.
            return new User(newName + " (" + value.ToString() + ")", true);
        }
        /// <summary>
        /// Creates a new unique new function right group
        /// </summary>
        /// <returns>New function right group</returns>
        public FunctionRightGroup CreateNewFunctionRightGroup()
        {
            String newName = TextManager.GetString("NewFunctionGroupName");
            if (data.FunctionRightGroupByName(newName) == null)
            {
                return new FunctionRightGroup(newName);
            }
            // Same naming rule as for users: the bare name first, then " (2)", " (3)", and so on.
            int value = 2;
            while (data.FunctionRightGroupByName(newName + " (" + value.ToString() + ")") != null)
            {
                value++;
            }
            return new FunctionRightGroup(newName + " (" + value.ToString() + ")");
        }
        /// <summary>
        /// Creates a new unique new data-access group
        /// </summary>
        /// <returns>New data-access group</returns>
        public DataAccessGroup CreateDataAccessGroup()
        {
            String newName = TextManager.GetString("NewDataAccessGroupName");
            if (data.DataAccessGroupByName(newName) == null)
            {
                return new DataAccessGroup(newName);
            }
            // Same naming rule as for users: the bare name first, then " (2)", " (3)", and so on.
            int value = 2;
            while (data.DataAccessGroupByName(newName + " (" + value.ToString() + ")") != null)
            {
                value++;
            }
            return new DataAccessGroup(newName + " (" + value.ToString() + ")");
        }
        #endregion

        /// <summary>
        /// Stores data
        /// </summary>
        public void Store()
        {
            new DataLoader(this).Store(Data);
        }
    }
}
