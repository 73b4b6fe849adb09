/*
 * Display wrapper around a data access group. Its constructor builds a matching tree item for
 * every descendant up front.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace UserAdministrator2
{
    class DataAccessGroupTreeItem
    {
        
        public DataAccessGroup DataAccessGroup { get; private set; }

        public DataAccessGroupTreeItem(DataAccessGroup group)
        {
            this.DataAccessGroup = group;
            List<DataAccessGroupTreeItem> children = new List<DataAccessGroupTreeItem>();
            foreach (DataAccessGroup child in this.DataAccessGroup.Children)
            {
                children.Add(new DataAccessGroupTreeItem(child));
            }
            Children = children.AsReadOnly();
        }

        public String Name
        {
            get
            {
                return DataAccessGroup.Name;
            }
        }

        /// <summary>
        /// Settable so the filter can replace the children with a pruned list; after that, it no
        /// longer mirrors the group's children.
        /// </summary>
        public ReadOnlyCollection<DataAccessGroupTreeItem> Children { get; set; }
    }
}
