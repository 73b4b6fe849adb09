/*
 * Prunes a tree of display items so that only branches containing a name match, or the current
 * selection, remain.
 */
using System;
using System.Collections.Generic;

namespace UserAdministrator2
{
    class DataAccessGroupFilter
    {
        /// <summary>
        /// Works on a copy of the list. An item is dropped when it neither contains the filter text
        /// (ignoring case) nor wraps currentSelection, unless one of its filtered children
        /// survives. Non-matching items get fresh child items rebuilt from their groups; these are
        /// filtered recursively and replace the item's Children, so the input items are changed.
        /// Matching items keep their full subtree. Example: filter "sal" on Root with children
        /// Sales and HR keeps Root with only Sales.
        /// </summary>
        public static List<DataAccessGroupTreeItem> FilterDataAccessGroups(List<DataAccessGroupTreeItem> dataAccessGroups, String currentFilterValue, DataAccessGroup currentSelection)
        {
            List<DataAccessGroupTreeItem> filteredList = new List<DataAccessGroupTreeItem>(dataAccessGroups);
            StringComparison caseInsensitive = StringComparison.OrdinalIgnoreCase;
            foreach (DataAccessGroupTreeItem daGroup in dataAccessGroups)
            {
                if (daGroup.Name.IndexOf(currentFilterValue, caseInsensitive) < 0 &&
                    daGroup.DataAccessGroup != currentSelection)
                {
                    if (daGroup.Children.Count > 0)
                    {
                        List<DataAccessGroupTreeItem> filteredChildren = new List<DataAccessGroupTreeItem>(daGroup.Children.Count);
                        foreach (DataAccessGroupTreeItem currentChild in daGroup.Children)
                        {
                            filteredChildren.Add(new DataAccessGroupTreeItem(currentChild.DataAccessGroup));
                        }
                        daGroup.Children = FilterDataAccessGroups(filteredChildren, currentFilterValue, currentSelection).AsReadOnly();
                    }
                    if (daGroup.Children.Count == 0)
                    {
                        filteredList.Remove(daGroup);
                    }
                }
            }
            return filteredList;
        }

        /// <summary>
        /// Ordinal, case-insensitive substring test; an empty filter matches every text.
        /// </summary>
        public static bool NodeMatchesFilter(String nodeText, String currentFilterValue)
        {
            StringComparison caseInsensitive = StringComparison.OrdinalIgnoreCase;
            return nodeText.IndexOf(currentFilterValue, caseInsensitive) >= 0;
        }
    }
}
