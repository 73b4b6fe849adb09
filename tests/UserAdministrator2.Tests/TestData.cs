/*
 * Supplies the sample rights XML and fresh temporary file paths. Each call to RightsFile writes a
 * new copy, so a test can change its file without affecting others.
 */
using System.IO;

namespace UserAdministrator2.Tests
{
    /// <summary>
    /// A rights file with three users, three function groups and a tree of access groups.
    /// </summary>
    static class TestData
    {
        /// <summary>
        /// Groups are listed unsorted, Support and carol are empty, and bob's RootDAG does not
        /// appear in the access group tree. Tests rely on each of these.
        /// </summary>
        const string Rights = @"<?xml version=""1.0"" encoding=""utf-8""?>
<UserAdministration>
  <Groups>
    <Group Name=""Sales""><Right>SAMPLE.Customers.View</Right></Group>
    <Group Name=""Accounting""><Right>SAMPLE.Reports</Right><Right>SAMPLE.Reports.Print</Right></Group>
    <Group Name=""Support""/>
  </Groups>
  <Users>
    <User Name=""alice""><Group>Sales</Group><AccessGroup>North</AccessGroup><ReadOnlyAccessGroup>South</ReadOnlyAccessGroup></User>
    <User Name=""bob""><Group>Accounting</Group><Group>Support</Group><AccessGroup>RootDAG</AccessGroup></User>
    <User Name=""carol""/>
  </Users>
  <AccessGroups>
    <AccessGroup Name=""Company"">
      <AccessGroup Name=""North""><AccessGroup Name=""Hamburg""/></AccessGroup>
      <AccessGroup Name=""South""><AccessGroup Name=""Munich""/></AccessGroup>
    </AccessGroup>
    <AccessGroup Name=""Partners""/>
  </AccessGroups>
</UserAdministration>";

        public static string TempFile()
        {
            // Returns a random name in the temp folder with .xml appended. The file itself is not
            // created here.
            return Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
        }

        public static string RightsFile()
        {
            string file = TempFile();
            // Every call writes a separate copy, so loading and storing in one test never changes
            // the data another test reads.
            File.WriteAllText(file, Rights);
            return file;
        }
    }
}
