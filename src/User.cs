/*
 * Holds one user's name, password, data access group membership, extra read-only groups and
 * function right groups. The password is converted to and from hexadecimal strings through native
 * encrypt and decrypt functions. The user's rights are derived as the union of the rights of its
 * function groups. Readable and writeable group lists are built by walking the data access group
 * tree from the root groups passed in.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Text;


namespace UserAdministrator2
{
   class User : IUserAdministratorDataObject
   {
      string name;
      string info;
      bool isNew;
      string password;

      /// <summary>
      /// The single group the user belongs to; null means none, and holding the administrator group
      /// makes the user an administrator.
      /// </summary>
      DataAccessGroup dataAccessGroupMember;
      /// <summary>
      /// Used as a set of groups; the stored value 1 is never read.
      /// </summary>
      Dictionary<FunctionRightGroup, int> functionGroups = new Dictionary<FunctionRightGroup,int>();
      List<DataAccessGroup> readOnlyDataAccessGroups= new List<DataAccessGroup>();

      public User(string name, bool isNew)
      {
         this.name = name;
         this.isNew = isNew;
      }

      public string Name
      {
         get 
         {
            return this.name; 
         }
         set
         {
            name = value;
         }
      }

      public bool IsNew
      {
         get
         {
            return this.isNew;
         }
         set
         {
            this.isNew = value;
         }
      }

      #region DLL-Import
      /// <summary>
      /// Each native function writes into the first buffer, whose capacity comes next, then takes
      /// the input and its length; the returned int is used as the output length, and 0 is treated
      /// as failure.
      /// </summary>
      [DllImport("UserAdminCrypt.dll")]
      public static extern int Encrypt(byte[] encrypted, int size, byte[] decrypted, int decryptedSize);

      [DllImport("UserAdminCrypt.dll")]
      public static extern int Decrypt(byte[] decrypted, int size, byte[] encrypted, int encryptedSize);




      [DllImport("UserAdminCrypt.dll")]
      public static extern int Encrypt2(byte[] encrypted, int size, byte[] decrypted, int decryptedSize, byte[] passphrase, int passsize);

      [DllImport("UserAdminCrypt.dll")]
      public static extern int Decrypt2(byte[] decrypted, int size, byte[] encrypted, int encryptedSize, byte[] passphrase, int passsize);

      #endregion DLL-Import

      public string Password
      {
         get
         {
            return this.password;
         }
         set
         {
            this.password = value;
         }
      }

      public bool IsAdministrator
      {
         get
         {
            // Compared by Name, so any group named like AdministratorGroup counts.
            return dataAccessGroupMember != null && dataAccessGroupMember.Name == DataAccessGroup.AdministratorGroup.Name;
         }
         set
         {
            // True replaces any current group with the administrator group. False clears the
            // membership only when the user is currently an administrator, so a non-administrator
            // group is kept.
            if (value)
            {
               this.dataAccessGroupMember = DataAccessGroup.AdministratorGroup;
            }
            else if (IsAdministrator)
            {
               this.dataAccessGroupMember = null;
            }
         }
      }

      private byte[] StringToByteArray(string str)
      {
         // Encoding.Default is the system code page; ByteArrayToString below is its inverse, used
         // when decrypting.
         return System.Text.Encoding.Default.GetBytes(str);
      }

      private string ByteArrayToString(byte[] arr)
      {
         return System.Text.Encoding.Default.GetString(arr);
      }

      /// <summary>
      /// EncryptedPassword is a 2*n hexadecimal encoded encrypted password.
      /// </summary>
      public string EncryptedPassword
      {
         get
         {
            // Encrypts into a 1024-byte buffer and hex-encodes the first cryptedLength bytes. Any
            // exception is shown in a message box and an empty string is returned.
            try
            {
               byte[] encrypted = new byte[1024];

               if (password == null)
               {
                  // A null password is replaced by an empty one and stored back into the field.
                  password = "";
               }

               byte[] decrypted = StringToByteArray(password);

               int cryptedLength = Encrypt(encrypted, 1024, decrypted, decrypted.Length);
               if (cryptedLength == 0)
               {
                  throw new Exception("Error while encrypting data");
               }

               StringBuilder ret = new StringBuilder();

               for (int i = 0; i < cryptedLength; i++)
               {
                  String hex = Convert.ToString(encrypted[i], 16);
                  // Convert.ToString(0x0A, 16) gives "a", which is padded to "0a" and upper-cased
                  // to "0A" at the end, so every byte becomes exactly two characters.
                  hex = hex.PadLeft(2, '0');
                  ret.Append(hex);
               }

               return ret.ToString().ToUpper();
            }
            catch (Exception exc)
            {
               System.Windows.Forms.MessageBox.Show("Exception: " + exc.Message);
            }
            return "";
         }

         set
         {
            try
            {
               // A null value throws on Length and lands in the catch, which leaves the password
               // empty, the same as an empty string does.
               if (value.Length == 0)
               {
                  password = "";
                  return;
               }

               byte[] byteRes = new byte[1024];

               List<byte> encrypted = new List<byte>();
               // Each pair of characters is parsed as one byte, so "0A1F" gives { 0x0A, 0x1F }. An
               // odd length makes Substring throw and ends in the catch.
               for (int i = 0; i < value.Length; i += 2)
               {
                  encrypted.Add(Convert.ToByte(value.Substring(i, 2), 16));
               }

               int size = Decrypt(byteRes, 1024, encrypted.ToArray(), encrypted.Count);
               if (size == 0)
               {
                  throw new Exception("Error while encrypting data");
               }

               // Decodes the whole 1024-byte buffer and keeps the first size characters; with a
               // single-byte code page these are exactly the size bytes returned.
               password = ByteArrayToString(byteRes).Substring(0, size);

               if (password.Contains("\0"))
               {
                  // Cuts at the first NUL character that the native buffer may still contain.
                  password = password.Substring(0, password.IndexOf('\0'));
               }
            }
            catch (Exception)
            {
               this.password = "";
            }
         }
      }

      /// <summary>
      /// Two uppercase hex digits per byte, so { 0x0A, 0xFF } gives "0AFF".
      /// </summary>
      private string BytesToHexString(Byte[] data)
      {
         StringBuilder sb = new StringBuilder(2 * data.Length);
         foreach (byte b in data)
         {
            sb.AppendFormat("{0:X2}", b);
         }
         return sb.ToString();
      }

      /// <summary>
      /// Encrypts the UTF-16 bytes of the password, using the UTF-16 bytes of the upper-cased name
      /// as passphrase. It returns 2 * result hex characters of the output buffer, for example 64
      /// characters when Encrypt2 reports 32 bytes. A null password makes Encoding.GetBytes throw.
      /// </summary>
      public string PasswordV2
      {
         get
         {
            byte[] decrypted = Encoding.Unicode.GetBytes(this.password);

            byte[] encrypted = new byte[1024];

            byte[] passPhrase = Encoding.Unicode.GetBytes(this.name.ToUpper());

            int result = Encrypt2(encrypted, 1024, decrypted, decrypted.Length, passPhrase, passPhrase.Length);

            byte[] decryptedAgain = new byte[1024];

            Decrypt2(decryptedAgain, 1024, encrypted, result, passPhrase, passPhrase.Length);

            string tmp = Encoding.Unicode.GetString(decryptedAgain);

            string ret = ConvertEncoding(Encoding.Unicode, Encoding.Default, tmp);


            return this.BytesToHexString(encrypted).Substring(0, 2 * result);
         }
      }

      /// <summary>
      /// Encodes with src, converts the bytes to dst, then decodes with dst; characters dst cannot
      /// represent are replaced by dst's fallback characters.
      /// </summary>
      private static string ConvertEncoding(Encoding src, Encoding dst, string data)
      {
         byte[] srcName = src.GetBytes(data);
         byte[] dstArr = Encoding.Convert(src, dst, srcName);
         return dst.GetString(dstArr); 
      }



      public string Info
      {
         get
         {
            return this.info;
         }
         set
         {
            this.info = value;
         }
      }

      public DataAccessGroup DataAccessGroupMember
      {
         get
         {
            return this.dataAccessGroupMember;
         }
         set
         {
            this.dataAccessGroupMember = value;
         }
      }

      public ReadOnlyCollection<DataAccessGroup> ReadOnlyDataAccessGroups
      {
         get
         {
            // A read-only wrapper over the live list, so later Add and Remove calls show through
            // it.
            return this.readOnlyDataAccessGroups.AsReadOnly();
         }
      }

      public void AddReadOnlyDataAccessGroup(DataAccessGroup dataAccessGroup)
      {
         // Null and groups already in the list are ignored.
         if (dataAccessGroup != null && !this.ReadOnlyDataAccessGroups.Contains(dataAccessGroup))
         {
            this.readOnlyDataAccessGroups.Add(dataAccessGroup);
         }
      }

      public void RemoveReadOnlyDataAccessGroup(DataAccessGroup dataAccessGroup)
      {
         if (dataAccessGroup != null)
         {
            this.readOnlyDataAccessGroups.Remove(dataAccessGroup);
         }
      }

      public void AddFunctionGroup(FunctionRightGroup group)
      {
         // Duplicates are ignored; a null group makes the dictionary throw ArgumentNullException.
         if (!this.functionGroups.ContainsKey(group))
            this.functionGroups.Add(group, 1);
      }

      public void RemoveFunctionGroup(FunctionRightGroup group)
      {
         this.functionGroups.Remove(group);
      }

      public ReadOnlyCollection<FunctionRightGroup> FunctionGroupMember
      {
         get 
         {
            // Builds a new list on each call, so the returned collection is a snapshot that later
            // Add or Remove calls don't change.
            List<FunctionRightGroup> list = new List<FunctionRightGroup>();
            foreach (FunctionRightGroup rightGroup in functionGroups.Keys)
            {
               list.Add(rightGroup);
            }

            return list.AsReadOnly();
         }
      }

      public ReadOnlyCollection<string> RightsList
      {
         get
         {
            // Dictionary keys remove duplicates: groups with rights {A, B} and {B, C} yield A, B
            // and C once each.
            Dictionary<string, int> rightsList = new Dictionary<string, int>();

            foreach (FunctionRightGroup rightGroup in FunctionGroupMember)
            {
               foreach (string right in rightGroup.Rights)
               {
                  if (!rightsList.ContainsKey(right))
                  {
                     rightsList.Add(right, 1);
                  }
               }
            }

            List<string> rightsListResult = new List<string>();
            foreach (string right in rightsList.Keys)
            {
               rightsListResult.Add(right);
            }

            return rightsListResult.AsReadOnly();
         }
      }

      private static void AddDataAccessGroupUnique(Dictionary<DataAccessGroup, int> groups, DataAccessGroup group)
      {
         // The value 0 is never read; the dictionary serves as a set.
         if (!groups.ContainsKey(group))
         {
            groups.Add(group, 0);
         }
      }

      /// <summary>
      /// Gives back a list of data access groups where the user has read access on.
      /// </summary>
      /// <param name="rootGroups"></param>
      /// <returns></returns>
      public List<DataAccessGroup> GetReadableDataAccessGroups(ReadOnlyCollection<DataAccessGroup> rootGroups, bool includeWriteable)
      {
         // Collects, without duplicates: the parents of the member group; the writeable groups if
         // includeWriteable is true; and, for each read-only group, its parents plus the group
         // itself with all its descendants. The member group's own subtree is only added through
         // the writeable groups.
         Dictionary<DataAccessGroup, int> dataAccessGroups = new Dictionary<DataAccessGroup, int>();

         if (this.DataAccessGroupMember != null)
         {
            if (DataAccessGroup.GetParents(rootGroups, this.DataAccessGroupMember) != null)
            {
               foreach (DataAccessGroup daGroup in DataAccessGroup.GetParents(rootGroups, this.DataAccessGroupMember))
               {
                  AddDataAccessGroupUnique(dataAccessGroups, daGroup);
               }
            }

            if (includeWriteable)
            {
               foreach (DataAccessGroup da in this.GetWriteableDataAccessGroups(rootGroups))
               {
                  AddDataAccessGroupUnique(dataAccessGroups, da);
               }
            }
         }

         foreach (DataAccessGroup rodaGroup in this.ReadOnlyDataAccessGroups)
         {
            List<DataAccessGroup> parents = DataAccessGroup.GetParents(rootGroups, rodaGroup);
            if (parents != null)
            {
               foreach (DataAccessGroup parent in parents)
               {
                  AddDataAccessGroupUnique(dataAccessGroups, parent);
               }
            }

            // Add all children of the current ro data access group
            AddGroupAndChildrenUnique(dataAccessGroups, rodaGroup);
         }

         return new List<DataAccessGroup>(dataAccessGroups.Keys);
      }

      /// <summary>
      /// Recurses into every child even when the group was already present; the uniqueness check
      /// keeps each group in the dictionary once.
      /// </summary>
      private void AddGroupAndChildrenUnique(Dictionary<DataAccessGroup, int> dataAccessGroups, DataAccessGroup group)
      {
         AddDataAccessGroupUnique(dataAccessGroups, group);
         foreach (DataAccessGroup child in group.Children)
         {
            AddGroupAndChildrenUnique(dataAccessGroups, child);
         }
      }

      /// <summary>
      /// Appends all descendants in depth-first pre-order, with no check for groups already in the
      /// list.
      /// </summary>
      private void AddChildren(List<DataAccessGroup> dataAccessGroups, DataAccessGroup group)
      {
         foreach (DataAccessGroup groupChild in group.Children)
         {
            dataAccessGroups.Add(groupChild);
            AddChildren(dataAccessGroups, groupChild);
         }
      }

      /// <summary>
      /// Gives back a list of data access groups where the user has write access on.
      /// </summary>
      /// <param name="rootGroups"></param>
      /// <returns></returns>
      public List<DataAccessGroup> GetWriteableDataAccessGroups(ReadOnlyCollection<DataAccessGroup> rootGroups)
      {
         List<DataAccessGroup> dataAccessGroups = new List<DataAccessGroup>();

         // Administrators get every root group with its whole subtree; other users get their
         // member group and its subtree; a user without a group gets an empty list.
         if (IsAdministrator)
         {
            foreach (DataAccessGroup group in rootGroups)
            {
               dataAccessGroups.Add(group);
               AddChildren(dataAccessGroups, group);
            }
         }
         else if (DataAccessGroupMember != null)
         {
            dataAccessGroups.Add(DataAccessGroupMember);
            AddChildren(dataAccessGroups, DataAccessGroupMember);
         }

         return dataAccessGroups;
      }

      #region IUserAdministratorDataObject Members

      public bool HasRight(string right)
      {
         // Rebuilds RightsList on every call, so the cost grows with the total number of rights in
         // the user's groups.
         return this.RightsList.Contains(right);
      }

      #endregion
   }
}
