/*
 * Checks the round trip between rights XML and in-memory data. It covers the model's application
 * rights, reading a rights file with DataLoader, writing it back with StoreFile and reading it
 * again, starting a model from the registry setting, and password encryption. Each test uses its
 * own model or loader and fresh temporary files from TestData.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;
using Microsoft.Win32;
using Xunit;

namespace UserAdministrator2.Tests
{
    public class LoadStoreTests
    {
        [Fact]
        public void ModelLoadsApplicationRightsAndRightsFile()
        {
            UserAdministratorModel model = new UserAdministratorModel();
            // The model comes with exactly one application, SAMPLE. Its rights form a tree:
            // Customers has Edit as its second child, and Edit.Delete lies below that.
            UserAdminApplication application = Assert.Single(model.Applications);
            Assert.Equal("SAMPLE", application.ShortName);
            Assert.Equal(1.5, application.Version);
            FunctionRight customers = application.FunctionRights[0];
            Assert.Equal("SAMPLE.Customers.Edit.Delete", customers.FunctionRights[1].FunctionRights[0].Value);

            UserAdministratorData data = new DataLoader(model).LoadFile(TestData.RightsFile());
            User alice = data.UserByName("alice");
            Assert.Equal(new[] { "Sales" }, NamesOf(alice.FunctionGroupMember));
            Assert.Same(data.DataAccessGroupByName("North"), alice.DataAccessGroupMember);
            Assert.Same(data.DataAccessGroupByName("South"), Assert.Single(alice.ReadOnlyDataAccessGroups));
            // In the file, bob's access group is RootDAG, which is not in the access group tree.
            // The test expects it to load as the administrator flag.
            Assert.True(data.UserByName("bob").IsAdministrator);
            data.UserByName("bob").IsAdministrator = false;
            alice.IsAdministrator = false;
            // With the flag cleared bob has no access group, while alice keeps North, so clearing
            // the flag leaves real group memberships alone.
            Assert.Null(data.UserByName("bob").DataAccessGroupMember);
            Assert.Same(data.DataAccessGroupByName("North"), alice.DataAccessGroupMember);
            Assert.Same(data.DataAccessGroupByName("Company"), data.FindParent(data.DataAccessGroupByName("North")));
            Assert.True(data.FunctionRightGroupByName("Accounting").HasRight("SAMPLE.Reports.Print"));
        }

        [Fact]
        public void StoredFileLoadsBackTheSameData()
        {
            UserAdministratorModel model = new UserAdministratorModel();
            DataLoader loader = new DataLoader(model);
            UserAdministratorData data = loader.LoadFile(TestData.RightsFile());
            data.UserByName("alice").Password = "s3cret äö";
            data.UserByName("carol").Password = "";
            // The command runs directly, not through the model, so the rename reaches the data
            // without an undo entry. The stored file must carry the new name.
            new NameChangeCommand(data.FunctionRightGroupByName("Sales"), "Sales team").Execute();
            string file = TestData.TempFile();

            loader.StoreFile(data, file);
            // Storing the file clears the Modified flag.
            Assert.False(data.Modified);
            UserAdministratorData loaded = loader.LoadFile(file);

            Assert.Contains("<Password>", File.ReadAllText(file));
            // The password is stored encrypted: the element is written, but the plain text does
            // not appear.
            Assert.DoesNotContain("s3cret", File.ReadAllText(file));
            Assert.Equal("s3cret äö", loaded.UserByName("alice").Password);
            Assert.Equal("", loaded.UserByName("carol").Password);
            Assert.Equal(new[] { "Sales team" }, NamesOf(loaded.UserByName("alice").FunctionGroupMember));
            Assert.Same(loaded.DataAccessGroupByName("North"), loaded.UserByName("alice").DataAccessGroupMember);
            Assert.Equal("South", Assert.Single(loaded.UserByName("alice").ReadOnlyDataAccessGroups).Name);
            Assert.True(loaded.UserByName("bob").IsAdministrator);
            // Groups come back in file order, with the renamed group in Sales's old place. The
            // list box, by contrast, shows them sorted.
            Assert.Equal(new[] { "Sales team", "Accounting", "Support" }, NamesOf(loaded.FunctionRightGroups));
            Assert.Equal(new[] { "SAMPLE.Customers.View" }, loaded.FunctionRightGroupByName("Sales team").Rights);
            Assert.Equal("Hamburg", loaded.DataAccessGroupByName("North").Children[0].Name);
            Assert.Equal(new[] { "Company", "Partners" }, NamesOf(loaded.DataAccessGroups));

            // A password that only the newer Password2 element holds is read from there.
            File.WriteAllText(file, Regex.Replace(File.ReadAllText(file), "<Password>[0-9A-F]+</Password>", "<Password></Password>"));
            Assert.Equal("s3cret äö", loader.LoadFile(file).UserByName("alice").Password);
        }

        [Fact]
        public void RightsFileThatCannotBeLoadedStopsTheStartButAMissingOneStartsEmpty()
        {
            string file = TestData.TempFile();
            File.WriteAllText(file, "<UserAdministration><Users>");
            // The test writes under HKEY_LOCAL_MACHINE, so it needs write access there. The old
            // RightsFile value is saved so finally can put it back.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\AlraLio\UserAdministration"))
            {
                object setting = key.GetValue("RightsFile");
                key.SetValue("RightsFile", file);
                try
                {
                    // The model's constructor reads the file named by RightsFile. Truncated XML
                    // makes it throw instead of starting with empty data.
                    Assert.ThrowsAny<XmlException>(() => new UserAdministratorModel());
                    // A failed load leaves the file untouched.
                    Assert.Equal("<UserAdministration><Users>", File.ReadAllText(file));
                    File.Delete(file);
                    // Once the named file no longer exists, the model starts with no users.
                    Assert.Empty(new UserAdministratorModel().Data.Users);
                }
                finally
                {
                    // Returns the registry to its earlier state: a value that was absent is
                    // deleted, otherwise the saved value is written back.
                    if (setting == null)
                    {
                        key.DeleteValue("RightsFile");
                    }
                    else
                    {
                        key.SetValue("RightsFile", setting);
                    }
                }
            }
        }

        [Fact]
        public void UnreadablePasswordLoadsAsEmpty()
        {
            User user = new User("dave", false);
            // A value that does not decrypt yields an empty password instead of an exception.
            user.EncryptedPassword = "00112233";
            Assert.Equal("", user.Password);
            user.Password = "pw";
            string encrypted = user.EncryptedPassword;
            // "pw" encrypts to 16 characters. Replacing the last two with FF corrupts the end of
            // the ciphertext, so decryption fails.
            Assert.Equal(16, encrypted.Length);
            user.EncryptedPassword = encrypted.Substring(0, 14) + "FF";
            Assert.Equal("", user.Password);
        }

        /// <summary>
        /// Collects each object's Name in enumeration order. An empty sequence gives an empty
        /// array.
        /// </summary>
        internal static string[] NamesOf<T>(System.Collections.Generic.IEnumerable<T> objects) where T : IUserAdministratorDataObject
        {
            System.Collections.Generic.List<string> names = new System.Collections.Generic.List<string>();
            foreach (T dataObject in objects)
            {
                names.Add(dataObject.Name);
            }
            return names.ToArray();
        }
    }
}
