/*
 * A class whose only member is an empty parameterless constructor.
 */
using System.Xml.Serialization;

namespace UserAdministrator2
{
   class ImportExport
   {
      public ImportExport()
      {
      }
   }
}
