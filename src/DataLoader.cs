/*
 * Reads and writes the administrator data as an XML file under a UserAdministration root element.
 * Loading builds the function right groups first, then the data access group tree, then the users,
 * because users refer to both by name. Storing writes version info, groups, users and the access
 * group tree in that order. Passwords are written as hex DES ciphertext, using an IV derived from
 * the user name, and read back the same way. Read-only files and write failures are reported in
 * localized message boxes.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace UserAdministrator2
{
    class DataLoader
    {
        /// <summary>
        /// Supplies the TextManager for messages and the application list written to the version
        /// section.
        /// </summary>
        UserAdministratorModel model;

        public DataLoader(UserAdministratorModel model)
        {
            this.model = model;
        }

        private TextManager TextManager
        {
            get
            {
                return model.TextManager;
            }
        }

        /// <summary>
        /// Name of the document element; both loading and storing use it, so the two stay in step.
        /// </summary>
        private static String RootNodeName
        {
            get
            {
                return "UserAdministration";
            }
        }


        public UserAdministratorData Load()
        {
            return LoadFile(UserAdminSettings.RightFile);
        }

        /// <summary>
        /// Errors from parsing, from missing elements or from missing Name attributes pass to the
        /// caller. Only the read-only state of the file is handled here, and loading continues
        /// after that warning.
        /// </summary>
        public UserAdministratorData LoadFile(String filename)
        {
            UserAdministratorData data = new UserAdministratorData();

            XmlDocument xmlDoc = new XmlDocument();
            // Stops the document from resolving external resources, such as external DTDs, while
            // loading.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(filename);
            FileInfo fInfo = new FileInfo(filename);
            if (fInfo.IsReadOnly)
            {
                MessageBox.Show(TextManager.GetString("ErrorReadOnlyFile").Replace("%FILENAME%", filename) + "\n\n" + TextManager.GetString("ModificationsWillNotBeSaved"), TextManager.GetString("ErrorReadOnlyFileCaption"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            XmlNode root = xmlDoc[RootNodeName];

            // GetElementsByTagName finds Group elements at any depth under Groups, and each one
            // needs a Name attribute.
            foreach (XmlNode groupNode in root["Groups"].GetElementsByTagName("Group"))
            {
                FunctionRightGroup rightGroup = new FunctionRightGroup(groupNode.Attributes["Name"].InnerText);
                rightGroup.Info = GetNodeText(groupNode, "Info");
                foreach (XmlNode rightNode in ((XmlElement)groupNode).GetElementsByTagName("Right"))
                {
                    rightGroup.AddRight(rightNode.InnerText);
                }
                data.Add(rightGroup);
            }
            // Access groups are loaded before users because user entries look them up by name.
            XmlNode accessGroupsNode = root["AccessGroups"];
            data.DataAccessGroups = LoadAccessGroups(accessGroupsNode);
            
            foreach (XmlNode userNode in root["Users"].GetElementsByTagName("User"))
            {
                User user = new User(userNode.Attributes["Name"].InnerText, false);
                user.Info = GetNodeText(userNode, "Info");
                // Group names that match no loaded function right group are skipped.
                foreach (XmlNode groupName in ((XmlElement)userNode).GetElementsByTagName("Group"))
                {
                    FunctionRightGroup group = data.FunctionRightGroupByName(groupName.InnerText);
                    if (group != null)
                    {
                        user.AddFunctionGroup(group);
                    }
                }
                
                // The Password text is kept exactly as read. Password2, when present, is decrypted
                // with an IV derived from the user name and becomes the user's password.
                user.EncryptedPassword = GetNodeText(userNode, "Password");
                XmlElement newPassword = userNode["Password2"];
                if (newPassword != null)
                {
                    String password = newPassword.InnerText;
                    user.Password = DecryptPassword(user, password);
                }
                
                XmlNode accessGroup = userNode["AccessGroup"];
                if (accessGroup != null)
                {
                    String groupName = accessGroup.InnerText;
                    // The administrator group is not part of the loaded tree; when the name
                    // matches, the user gets a new AdministratorGroup instance.
                    if (groupName == DataAccessGroup.AdministratorGroup.Name)
                    {
                        user.DataAccessGroupMember = DataAccessGroup.AdministratorGroup;
                    }
                    else
                    {
                        user.DataAccessGroupMember = data.DataAccessGroupByName(groupName);
                    }
                }
                foreach (XmlNode readOnlyAccessGroup in ((XmlElement)userNode).GetElementsByTagName("ReadOnlyAccessGroup"))
                {
                    String groupName = readOnlyAccessGroup.InnerText;
                    user.AddReadOnlyDataAccessGroup(data.DataAccessGroupByName(groupName));
                }
                data.Add(user);
            }
            return data;
        }

        /// <summary>
        /// SelectNodes("AccessGroup") takes direct children only, so each recursion level builds
        /// one layer, and nesting in the file becomes nesting in the tree. The order of the file is
        /// kept.
        /// </summary>
        private ReadOnlyCollection<DataAccessGroup> LoadAccessGroups(XmlNode parentNode)
        {
            List<DataAccessGroup> dataAccessGroups = new List<DataAccessGroup>();

            foreach (XmlNode accessGroupNode in parentNode.SelectNodes("AccessGroup"))
            {
                DataAccessGroup dag = new DataAccessGroup(accessGroupNode.Attributes["Name"].InnerText);
                dag.Info = GetNodeText(accessGroupNode, "Info");
                dataAccessGroups.Add(dag);
                dag.Children = LoadAccessGroups(accessGroupNode);
            }
            return dataAccessGroups.AsReadOnly();
        }

        /// <summary>
        /// A missing child element yields an empty string, never null.
        /// </summary>
        private String GetNodeText(XmlNode parentNode, String nodeName)
        {
            XmlNode childNode = parentNode[nodeName];
            if (childNode != null)
            {
                return childNode.InnerText;
            }
            return "";
        }

        public void Store(UserAdministratorData data)
        {
            StoreFile(data, UserAdminSettings.RightFile);
        }

        /// <summary>
        /// Any exception while building or saving the document is caught and shown in a message
        /// box. ResetModified is then skipped, so the data stays marked as modified when a save
        /// fails.
        /// </summary>
        public void StoreFile(UserAdministratorData data, String filename)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.CreateXmlDeclaration("1.0", Encoding.UTF8.EncodingName, "yes");
                XmlElement root = doc.CreateElement(RootNodeName);
                doc.AppendChild(root);
                // The root carries application, file-format and version attributes, and the
                // version is also repeated as an element.
                AddAttribute(root, "Application", "AlraLio UserAdministrator");
                AddAttribute(root, "FileVersion", "1.1");
                AddAttribute(root, "Version", "1.11");
                AddElement(root, "Version", "1.11");
                XmlElement versionNode = AddElement(root, "ApplicationVersions");
                // Writes one Application element per model application, with the version formatted
                // in the invariant culture so the file does not depend on the user's locale.
                foreach(UserAdminApplication app in model.Applications)
                {
                    AddElement(versionNode, "Application", app.Version.ToString(CultureInfo.InvariantCulture)).SetAttribute("Name", app.ShortName);
                }


                XmlElement groups = AddElement(root, "Groups");
                foreach (FunctionRightGroup rightGroup in data.FunctionRightGroups)
                {
                    XmlElement group = AddElement(groups, "Group");
                    AddAttribute(group, "Name", rightGroup.Name);
                    AddElement(group, "Info", rightGroup.Info);
                    foreach (string right in rightGroup.Rights)
                    {
                        AddElement(group, "Right", right);
                    }
                }

                XmlElement users = AddElement(root, "Users");
                foreach (User user in data.Users)
                {
                    XmlElement userNode = AddElement(users, "User");
                    AddAttribute(userNode, "Name", user.Name);
                    AddElement(userNode, "Info", user.Info);
                    foreach (FunctionRightGroup group in user.FunctionGroupMember)
                    {
                        AddElement(userNode, "Group", group.Name);
                    }
                    if (user.DataAccessGroupMember != null)
                    {
                        AddElement(userNode, "AccessGroup", user.DataAccessGroupMember.Name);
                    }
                    // Read-only groups that are no longer in the data are left out of the file.
                    foreach (DataAccessGroup readOnlyDataAccessGroup in user.ReadOnlyDataAccessGroups)
                    {
                        if (data.ContainsDataAccessGroup(readOnlyDataAccessGroup))
                        {
                            AddElement(userNode, "ReadOnlyAccessGroup", readOnlyDataAccessGroup.Name);
                        }
                    }
                    // Three password fields are written: the stored encrypted text unchanged, a
                    // freshly encrypted hex copy of the current password, and PasswordV2 as the
                    // user holds it.
                    AddElement(userNode, "Password", user.EncryptedPassword);
                    String password = EncryptPassword(user);
                    AddElement(userNode, "Password2", password);
                    AddElement(userNode, "PasswordV2", user.PasswordV2);
                }

                XmlElement accessGroups = AddElement(root, "AccessGroups");
                foreach (DataAccessGroup dataAccessGroup in data.DataAccessGroups)
                {
                    StoreDataAccessGroup(dataAccessGroup, accessGroups);
                }

                doc.Save(filename);
                // Reached only after doc.Save succeeds.
                data.ResetModified();
            }
            catch (Exception ex)
            {
                MessageBox.Show(TextManager.GetString("ErrorWriteFile").Replace("%FILENAME%", filename) + "\n\n" + ex.Message, TextManager.GetString("ErrorWriteFileCaption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Each ciphertext byte becomes two upper-case hex digits, so one 8-byte DES block gives 16
        /// characters.
        /// </summary>
        private String EncryptPassword(User user)
        {
             byte[] cipherTextByte = Encrypt(user.Password, GetIV(user));
             StringBuilder hexString = new StringBuilder();
             foreach (byte b in cipherTextByte)
             {
                 hexString.Append(String.Format("{0:X02}", b));
             }
             return hexString.ToString();
        }

        /// <summary>
        /// Inverse of EncryptPassword: each pair of hex digits becomes one byte. Convert.ToSByte
        /// with base 16 reads 80 to FF as negative numbers, and the cast to Byte turns them back
        /// into 128 to 255.
        /// </summary>
        private String DecryptPassword(User user, String password)
        {
            byte[] cipherTextByte = new Byte[password.Length / 2];
            for (int i = 0; 2 * i < password.Length; i++)
            {
                cipherTextByte[i] = (Byte)Convert.ToSByte(password.Substring(2 * i, 2), 16);
            }
            return Decrypt(cipherTextByte, GetIV(user));
        }

        /// <summary>
        /// The 8-byte DES key is the ASCII bytes of a fixed string, and Encrypt and Decrypt both
        /// use it.
        /// </summary>
        static byte[] CryptKey
        {
            get
            {
                return Encoding.ASCII.GetBytes("PLACEHLD");
            }
        }

        /// <summary>
        /// The IV is the user name padded with spaces or cut to 8 characters, then encoded as
        /// ASCII, which turns non-ASCII characters into '?'. Example: "bob" becomes "bob" followed
        /// by five spaces, and a longer name keeps only its first 8 characters. A Password2 value
        /// therefore decrypts only under the name it was written with.
        /// </summary>
        private static byte[] GetIV(User user)
        {
            int IVLength = 8;
            String userName = String.Format("{0,-" + IVLength.ToString() + "}", user.Name).Substring(0, IVLength);
            return Encoding.ASCII.GetBytes(userName);
        }
        
        /// <summary>
        /// Writes the text as UTF-8 through a DES CryptoStream. Disposing the writer flushes the
        /// final padded block before the buffer is read, and MemoryStream.ToArray still works after
        /// the stream is closed.
        /// </summary>
        public static byte[] Encrypt(string plainText, byte[] iv)
        {
            ICryptoTransform encryptor = new DESCryptoServiceProvider().CreateEncryptor(CryptKey, iv);
            using (MemoryStream msEncrypt = new MemoryStream())
            {
                using (CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                using (StreamWriter swEncrypt = new StreamWriter(csEncrypt, Encoding.UTF8))
                    swEncrypt.Write(plainText);
                return msEncrypt.ToArray();
            }
        }

        /// <summary>
        /// Reads the decrypted stream back as UTF-8 text; the key and IV must match the ones used
        /// in Encrypt.
        /// </summary>
        public static string Decrypt(byte[] cipherText, byte[] iv)
        {
            ICryptoTransform decryptor = new DESCryptoServiceProvider().CreateDecryptor(CryptKey, iv);
            using (MemoryStream msDecrypt = new MemoryStream(cipherText))
            using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
            using (StreamReader srDecrypt = new StreamReader(csDecrypt, Encoding.UTF8))
                return srDecrypt.ReadToEnd();
        }

        /// <summary>
        /// Writes the group as an AccessGroup element with a Name attribute and an Info element,
        /// then nests one element per child recursively, mirroring what LoadAccessGroups reads.
        /// </summary>
        private void StoreDataAccessGroup(DataAccessGroup dataAccessGroup, XmlElement parentNode)
        {
            XmlElement node = AddElement(parentNode, "AccessGroup");
            AddAttribute(node, "Name", dataAccessGroup.Name);
            AddElement(node, "Info", dataAccessGroup.Info);
            foreach (DataAccessGroup child in dataAccessGroup.Children)
            {
                StoreDataAccessGroup(child, node);
            }
        }

        private XmlAttribute AddAttribute(XmlNode parentNode, String name, String value)
        {
            XmlAttribute attribute = parentNode.OwnerDocument.CreateAttribute(name);
            attribute.Value = value;
            parentNode.Attributes.Append(attribute);
            return attribute;
        }

        private XmlElement AddElement(XmlNode parent, String nodeName)
        {
            XmlElement element = parent.OwnerDocument.CreateElement(nodeName);
            parent.AppendChild(element);
            return element;
        }

        /// <summary>
        /// A null value leaves the element empty instead of failing.
        /// </summary>
        private XmlElement AddElement(XmlNode parent, String nodeName, String value)
        {
            XmlElement element = AddElement(parent, nodeName);
            if (value != null)
            {
                element.InnerText = value;
            }
            return element;
        }

    }
}
