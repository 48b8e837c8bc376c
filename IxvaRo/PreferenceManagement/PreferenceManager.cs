/*
 * Stores and reads user preferences in the current-user registry under one fixed root path, with a
 * subkey per group name or template type and plain values at the root. Strings are written as
 * REG_SZ values, and objects are turned into binary values with BinaryFormatter. Save methods
 * report failures through ExceptionManager and carry on, while read methods swallow errors and
 * return an empty string or null. GetDefaultTemplatePath combines the two: on first use it works
 * out a fallback path and stores it, so later calls just read it back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;
using System.Runtime.Serialization.Formatters.Binary;
using IxvaRo.TemplateManagement;
using System.IO;
using IxvaRo.Exceptions;

namespace IxvaRo.PreferenceManagement
{
    public static class PreferenceManager
    {
        /// <summary>
        /// Every key used here is this path or one direct child of it, formed by appending a
        /// backslash and a group name or TemplateType name.
        /// </summary>
        static string RootKey = @"Software\Lormelia\FENVOTIX";
        public static List<string> GetGroupValues(string groupName)
        {
            try
            {
                RegistryKey groupKey = Registry.CurrentUser.OpenSubKey(RootKey + "\\" + groupName);
                // A missing group gives an empty list, while any exception gives null, so callers
                // can see either.
                if (groupKey == null) return new List<string>();

                List<string> values = new List<string>();

                // Values are read in name order, which is the order they were saved in; Mono's registry
                // lists names in no fixed order.
                foreach (string valueName in groupKey.GetValueNames().OrderBy(n => n, StringComparer.Ordinal))
                {
                    // The cast expects string values; any other kind throws, which ends in the
                    // catch and returns null.
                    values.Add((string)groupKey.GetValue(valueName));
                }

                groupKey.Close();


                return values;
            }
            catch (Exception ex)
            {
                ExceptionManager.ShowException(ex);
                return null;

            }

        }

        /// <summary>
        /// Replaces the group wholesale: every existing value is deleted first, so a name absent
        /// from the dictionary is gone afterwards. The write order does not matter, because
        /// GetGroupValues sorts names when reading.
        /// </summary>
        public static void SaveGroupValues(string groupName, Dictionary<string, string> values)
        {
            try
            {
                RegistryKey groupKey = Registry.CurrentUser.CreateSubKey(RootKey + "\\" + groupName, RegistryKeyPermissionCheck.ReadWriteSubTree);
                string[] valueNames = groupKey.GetValueNames();

                foreach (string valueName in valueNames)
                {
                    // Passing false keeps an already missing value from throwing.
                    groupKey.DeleteValue(valueName, false);
                }

                foreach (KeyValuePair<string, string> keyValuePair in values)
                {
                    groupKey.SetValue(keyValuePair.Key, keyValuePair.Value, RegistryValueKind.String);
                }

                groupKey.Close();
            }
            catch (Exception ex)
            {
                ExceptionManager.ShowException(ex);
            }
        }

        /// <summary>
        /// Same as SaveKey, but writes into the type's subkey, which is created if needed.
        /// </summary>
        public static void SaveKeyToTypeRoot(string keyname, string keyvalue, TemplateType type)
        {
            try
            {
                RegistryKey folderkey = Registry.CurrentUser.CreateSubKey(PreferenceManager.RootKey + @"\" + type.ToString(), RegistryKeyPermissionCheck.ReadWriteSubTree);
                folderkey.SetValue(keyname, keyvalue, RegistryValueKind.String);
                folderkey.Close();
            }
            catch (Exception ex)
            {
                ExceptionManager.ShowException(ex);
            }

        }

        public static void SaveKey(string keyname, string keyvalue)
        {
            try
            {
                RegistryKey folderkey = Registry.CurrentUser.CreateSubKey(PreferenceManager.RootKey, RegistryKeyPermissionCheck.ReadWriteSubTree);
                folderkey.SetValue(keyname, keyvalue, RegistryValueKind.String);
                folderkey.Close();
            }
            catch (Exception ex)
            {

                ExceptionManager.ShowException(ex);
            }
        }

        public static string ReadKey(string keyname, TemplateType type)
        {
            RegistryKey folderkey = Registry.CurrentUser.OpenSubKey(PreferenceManager.RootKey + @"\" + type.ToString());
            try
            {
                // A missing subkey leaves folderkey null, and a missing value makes GetValue
                // return null; either way the call throws and the catch returns an empty string.
                return folderkey.GetValue(keyname).ToString();
            }


            catch
            {
                return string.Empty;
            }
            finally
            {
                if (folderkey != null) folderkey.Close();
            }
        }

        public static string ReadKey(string keyname)
        {
            RegistryKey folderkey = Registry.CurrentUser.OpenSubKey(PreferenceManager.RootKey);
            try
            {

                // The "" default covers a missing value, but a missing root key still throws and
                // goes through the catch.
                return folderkey.GetValue(keyname, "").ToString();

            }
            catch
            {
                return string.Empty;
            }
            finally
            {
                if (folderkey != null) folderkey.Close();
            }
        }

        public static object ReadObject(string keyname, TemplateType type)
        {
            RegistryKey folderkey = Registry.CurrentUser.OpenSubKey(PreferenceManager.RootKey + @"\" + type.ToString());
            try
            {
                // A missing value gives null, which the MemoryStream constructor rejects; a
                // non-binary value fails the cast. So null from this method covers missing,
                // mismatched and undeserializable data alike.
                byte[] OutputBytes = (byte[])folderkey.GetValue(keyname, null);

                BinaryFormatter bf = new BinaryFormatter();
                using (MemoryStream ms = new MemoryStream(OutputBytes))
                {
                    return bf.Deserialize(ms);
                }
            }
            catch
            {
                return null;
            }
            finally
            {
                if (folderkey != null) folderkey.Close();
            }
        }

        public static void SaveObject(string keyname, TemplateType type, Object instance)
        {
            RegistryKey folderkey = Registry.CurrentUser.CreateSubKey(PreferenceManager.RootKey + @"\" + type.ToString(), RegistryKeyPermissionCheck.ReadWriteSubTree);
            try
            {
                BinaryFormatter bf = new BinaryFormatter();
                MemoryStream ms = new MemoryStream();
                bf.Serialize(ms, instance);
                // Serialize leaves the position at the end, so without rewinding, Read would copy
                // nothing into the buffer.
                ms.Seek(0, SeekOrigin.Begin);
                byte[] output = new byte[ms.Length];

                ms.Read(output, 0, output.Length);
                ms.Close();

                folderkey.SetValue(keyname, output, RegistryValueKind.Binary);
            }
            catch (Exception ex)
            {
                ExceptionManager.ShowException(ex);
            }
            finally
            {
                folderkey.Close();
            }
        }

        public static string GetDefaultTemplatePath(TemplateType type)
        {
            // Reads the path stored under the type's subkey; empty means none has been stored yet
            // or the read failed.
            string templatepath = PreferenceManager.ReadKey("DefaultTemplatePath", type);

            if (string.IsNullOrEmpty(templatepath))
            {
                try
                {
                    // With no install path stored, or if Path.Combine throws, for example on invalid
                    // path characters, the desktop is used instead.
                    string installPath = PreferenceManager.ReadKey("InstallPath");
                    templatepath = string.IsNullOrEmpty(installPath) ? Environment.GetFolderPath(Environment.SpecialFolder.Desktop)
                        : Path.Combine(installPath, @"Kurumsal Ofis Şablonları\" + type.ToString());
                }
                catch
                {
                    templatepath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                }

                // Persisting the computed path means the next call returns it directly. For
                // example, with InstallPath set and type X, the stored value becomes the install
                // path, then the fixed folder, then X.
                PreferenceManager.SaveKeyToTypeRoot("DefaultTemplatePath", templatepath, type);
            }

            return templatepath;
        }
    }
}
