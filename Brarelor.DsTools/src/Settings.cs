/*
 * Reads and writes typed values under one registry key in the current user's hive. The key is
 * opened or created once, when the class is first used. SaveChanges gates every write so callers
 * can run without persisting anything, while reads always go to the key.
 */
using System;
using Microsoft.Win32;

namespace Brarelor.DsTools
{
    public static class Settings
    {
        /// <summary>
        /// CreateSubKey opens the key if it exists and creates it otherwise, so reads below do not
        /// have to handle a missing key.
        /// </summary>
        private static RegistryKey rk = Registry.CurrentUser.CreateSubKey(@"software\Brarelor\User Creation Wizard");

        private static bool saveChanges = true;
        public static bool SaveChanges
        {
            get { return saveChanges; }
            set { saveChanges = value; }
        }

        public static string GetString(string Setting, string Default)
        {
            return rk.GetValue(Setting, Default).ToString();
        }

        public static int GetInt(string Setting, int Default)
        {
            return Convert.ToInt32(rk.GetValue(Setting, Default));
        }

        public static bool GetBool(string Setting, bool Default)
        {
            // WriteBool stores a bool as the string "True" or "False", and Convert.ToBoolean
            // parses that back.
            return Convert.ToBoolean(rk.GetValue(Setting, Default));
        }

        public static void WriteString(string Setting, string Value)
        {
            if (SaveChanges)
            {
                rk.SetValue(Setting, Value);
            }
        }

        public static void WriteInt(string Setting, int Value)
        {
            if (SaveChanges)
            {
                rk.SetValue(Setting, Value);
            }
        }

        public static void WriteBool(string Setting, bool Value)
        {
            if (SaveChanges)
            {
                rk.SetValue(Setting, Value);
            }
        }
    }
}
