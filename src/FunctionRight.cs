using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace UserAdministrator2
{
	/// <summary>
	/// A function right with per-culture display names and child rights, so rights form a tree.
	/// DisplayName uses the translation for the text manager's current culture and falls back to
	/// the default name when no translation was added.
	/// </summary>
	class FunctionRight 
	{
        private TextManager     textManager;
        private string          defaultDisplayName;
        private Dictionary<string, string>  translations;
        private string          id;
        private List<FunctionRight> childRights;

        public FunctionRight( string id, string defaultDisplayName, TextManager textManager )
        {
            this.textManager = textManager;
            this.defaultDisplayName = defaultDisplayName;
            this.id = id;

            translations = new Dictionary<string, string>();
            childRights = new List<FunctionRight>();
        }

        public string DisplayName
        {
            get
            {
                if (translations.ContainsKey(textManager.CurrentCulture))
                    return translations [textManager.CurrentCulture];
                else
                    return defaultDisplayName;
            }
        }

        public string Value
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }

        public void AddRight( FunctionRight right )
        {
            childRights.Add (right);
        }

        public void AddTranslation( string culture, string translation )
        {
            // Adding the same culture again replaces the earlier text.
            translations[culture] = translation;
        }
        
        public ReadOnlyCollection<FunctionRight> FunctionRights
        {
            get
            {
                // The wrapper is a read-only view of the live list, so rights added later through
                // AddRight appear in it.
                return childRights.AsReadOnly ();
            }
            set
            {
                // Copies the given rights into a new list, so later changes to the caller's
                // collection do not reach this right.
                childRights = new List<FunctionRight> (value);
            }
        }
    }
}
