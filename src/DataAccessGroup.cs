/*
 * Node of the data access group tree; each group holds a name, an info text and an ordered list of
 * child groups. Find, Remove and GetParents compare objects by reference, while FindByName
 * compares names. The copy constructor clones a whole subtree, and GetParents searches a list of
 * root groups depth-first.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace UserAdministrator2
{
    class DataAccessGroup : IUserAdministratorDataObject
    {
        private string name;
        private string info;
        private DataAccessGroup originalDataAccessGroup;

        private List<DataAccessGroup> children = new List<DataAccessGroup>();

        public DataAccessGroup(string name)
        {
            this.name = name;
        }

        /// <summary>
        /// Deep copy: every descendant is cloned recursively, so changes to the copy's tree leave
        /// the source tree alone. The source object itself is kept in originalDataAccessGroup.
        /// </summary>
        public DataAccessGroup(DataAccessGroup dataAccessGroup)
        {
            this.originalDataAccessGroup = dataAccessGroup;
            this.name = dataAccessGroup.name;
            this.info = dataAccessGroup.info;
            this.children = new List<DataAccessGroup>(dataAccessGroup.children.Count);
            foreach (DataAccessGroup child in dataAccessGroup.children)
            {
                this.children.Add(new DataAccessGroup(child));
            }
        }

        /// <summary>
        /// Builds a new instance on every read, so two reads never give the same object; compare by
        /// Name instead.
        /// </summary>
        public static DataAccessGroup AdministratorGroup
        {
            get
            {
                return new DataAccessGroup("RootDAG");
            }
        }

        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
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

        public void Add(DataAccessGroup dataAccessGroup)
        {
            children.Add(dataAccessGroup);
        }

        /// <summary>
        /// Removes the group from the direct children and then from every descendant, so all
        /// occurrences anywhere below this node are dropped. Nothing happens when the group is
        /// absent.
        /// </summary>
        public void Remove(DataAccessGroup dataAccessGroupToRemove)
        {
            children.Remove(dataAccessGroupToRemove);
            foreach (DataAccessGroup dataAccessGroup in children)
            {
                dataAccessGroup.Remove(dataAccessGroupToRemove);
            }
        }

        /// <summary>
        /// The getter returns a read-only view of the live list. The setter copies the supplied
        /// collection into a new list.
        /// </summary>
        public ReadOnlyCollection<DataAccessGroup> Children
        {
            get
            {
                return children.AsReadOnly();
            }
            set
            {
                children = new List<DataAccessGroup>(value);
            }
        }

        /// <summary>
        /// Returns the path from a root down to the direct parent of searchedGroup. It returns an
        /// empty list when searchedGroup is itself a root, and null when it is not found or when
        /// rootGroups is null or empty. Example: roots [A], where A has child B and B has child C.
        /// Searching for C returns [A, B], built by inserting B and then A at the front while the
        /// recursion unwinds.
        /// </summary>
        static public List<DataAccessGroup> GetParents(ReadOnlyCollection<DataAccessGroup> rootGroups, DataAccessGroup searchedGroup)
        {
            if (rootGroups == null || rootGroups.Count == 0)
            {
                return null;
            }
            foreach (DataAccessGroup group in rootGroups)
            {
                if (searchedGroup == group)
                {
                    return new List<DataAccessGroup>();
                }
                List<DataAccessGroup> childParents = GetParents(group.Children, searchedGroup);
                if (childParents != null)
                {
                    childParents.Insert(0, group);
                    return childParents;
                }
            }
            return null;
        }

        /// <summary>
        /// Pre-order depth-first search that includes this node. Returns the first group whose name
        /// matches exactly, comparing case-sensitively.
        /// </summary>
        public DataAccessGroup FindByName(String name)
        {
            if (name == Name)
            {
                return this;
            }
            foreach (DataAccessGroup child in Children)
            {
                DataAccessGroup group = child.FindByName(name);
                if (group != null)
                {
                    return group;
                }
            }
            return null;
        }

        /// <summary>
        /// Same traversal as FindByName, but matches by reference; returns the node itself or null.
        /// </summary>
        public DataAccessGroup Find(DataAccessGroup group)
        {
            if (group == this)
            {
                return this;
            }
            foreach (DataAccessGroup child in Children)
            {
                DataAccessGroup childGroup = child.Find(group);
                if (childGroup != null)
                {
                    return childGroup;
                }
            }
            return null;
        }

    }
}
