/*
 * Walks a list of data access groups depth-first, each parent before its children, calling the
 * VisitedFunction delegate for each group.
 */
using System.Collections.ObjectModel;

namespace UserAdministrator2
{
    class DataAccessGroupVisitor
    {
        public delegate void VisitorFunction(DataAccessGroup dataAccessGroup);
        /// <summary>
        /// Starts out bound to the virtual Visit overload, so a subclass override gets called. More
        /// handlers can be added with +=.
        /// </summary>
        public VisitorFunction VisitedFunction;

        public DataAccessGroupVisitor()
        {
            VisitedFunction += new VisitorFunction(Visit);
        }

        public void Visit(ReadOnlyCollection<DataAccessGroup> dataAccessGroups)
        {
            foreach (DataAccessGroup dataAccessGroup in dataAccessGroups)
            {
                VisitedFunction(dataAccessGroup);
                Visit(dataAccessGroup.Children);
            }
        }


        protected virtual void Visit(DataAccessGroup dataAccessGroup)
        {
        }
    }
}
