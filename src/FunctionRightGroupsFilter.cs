using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace UserAdministrator2
{
	/// <summary>
	/// Builds the list of function right groups to show. It copies all groups, keeps those whose
	/// name contains the filter text, then sorts them by name.
	/// </summary>
	class FunctionRightGroupsFilter 
	{
		
		static public List<FunctionRightGroup> FilterFunctionRightGroups( ReadOnlyCollection<FunctionRightGroup> allFunctionRightGroups, string currentFilterValue )
		{
            // Copying first leaves the caller's collection unchanged.
            List<FunctionRightGroup> filteredFunctionRightGroups = new List<FunctionRightGroup>( allFunctionRightGroups);
            // An empty filter keeps every group.
            if( currentFilterValue.Length > 0 )
            {
                filteredFunctionRightGroups.RemoveAll( delegate( FunctionRightGroup item ) { return !EntryMatchesFilter( item.Name, currentFilterValue ); } );
    
            }
            filteredFunctionRightGroups.Sort( new NameComparer<FunctionRightGroup>() );
            return filteredFunctionRightGroups;
            
		}

		public static bool EntryMatchesFilter( string entryText, string currentFilterValue )
		{
	        StringComparison m_compareOption = StringComparison.OrdinalIgnoreCase;
	        // Ordinal substring test that ignores case, so "adm" matches both "Administrators" and
	        // "SysAdmin".
	        return entryText.IndexOf( currentFilterValue, m_compareOption) >= 0;	
        }

	}
}
