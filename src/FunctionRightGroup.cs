using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace UserAdministrator2
{
	/// <summary>
	/// A named group that maps function right ids to granted or not granted. AddRight, RemoveRight
	/// and SetRight all go through SetRight, which inserts or overwrites one entry. Rights and
	/// HasRight read that map back.
	/// </summary>
	class FunctionRightGroup : IUserAdministratorDataObject
	{
        Dictionary<string, bool>    functionRights;
        string                      name;
        string                      info;

	    public FunctionRightGroup( string name )
	    {
             this.name = name;
             this.functionRights = new Dictionary<string, bool>();
	    }

	    public string Name
	    {
            get
            {
                return name;
            }
	        set
	        {
                this.name = value;
	        }
	    }
	    
		public string Info
		{
			get
			{
				return info;
			}
			set
			{
				info = value;
			}
		}

        public void AddRight( string functionRight )
        {
            SetRight (functionRight, true);
        }
        
        public void RemoveRight( string functionRight )
        {
            // Removing keeps the id in the map as false instead of deleting it. Rights and
            // HasRight treat that the same as an id never added.
            SetRight (functionRight, false);
        }
        
        public void SetRight( string functionRight, bool value )
        {
            if (functionRights.ContainsKey (functionRight))
                functionRights[functionRight] = value;
            else
                functionRights.Add (functionRight, value);
        }
        
        public ReadOnlyCollection<string> Rights
        {
            get { 
                // Builds a new list on each read, holding only the ids set to true.
                List<string> allTrueRights = new List<string>();
                foreach( KeyValuePair<string,bool> right in functionRights )
                {                
                    if (right.Value == true)
                        allTrueRights.Add (right.Key);
                }
                return allTrueRights.AsReadOnly (); 
            }
            
        }
        
        public bool HasRight( string right )
        {
            // An unknown id counts as not granted instead of throwing.
            if (functionRights.ContainsKey (right) == false)
                return false;
                
            return functionRights[right];
        }
	}
}
