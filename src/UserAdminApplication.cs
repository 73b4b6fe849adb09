/*
 * Holds an application's name, short name, numeric version and the list of function rights that
 * belong to it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace UserAdministrator2
{
   class UserAdminApplication
   {
      string name;
      string shortName;
      double version;
      List<FunctionRight> childRights = new List<FunctionRight>();

      public UserAdminApplication(string name, string shortName, double version)
      {
         this.name = name;
         this.shortName = shortName;
         this.version = version;
      }

      public string Name
      {
         get
         {
            return this.name;
         }
         set
         {
            this.name = value;
         }
      }

      public string ShortName
      {
         get
         {
            return this.shortName;
         }
         set
         {
            this.shortName = value;
         }
      }

      public double Version
      {
         get
         {
            return this.version;
         }
         set
         {
            this.version = value;
         }

      }

      public  ReadOnlyCollection<FunctionRight> FunctionRights
      {
         get
         {
            // A read-only wrapper over the live list.
            return this.childRights.AsReadOnly();
         }
         set
         {
            // Copies the supplied items into a new list, so later changes to the source collection
            // don't reach this application; a null value makes the List constructor throw.
            this.childRights = new List<FunctionRight>(value);
         }
      }
   }
}
