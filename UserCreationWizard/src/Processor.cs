/*
 * Holds the wizard's settings as public static fields, shared by every caller, and turns each
 * source record into a record ready for account creation. Those fields must be set before
 * PrepareRecord is called. PrepareRecord then chooses, for each setting, between the record's own
 * value and the wizard-wide value. It fills in the username from a template or a Jint script, and
 * the password from character sets, a fixed value or a script. NextRandom gives the character-set
 * path unbiased random indexes from one shared cryptographic generator.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.DirectoryServices;
using System.Security.Cryptography;
using Brarelor.DsTools.Ucw;
using Jint;

namespace Brarelor.DsTools
{
    public static class Processor
    {
        public static UcwSourceRecord[] Records;

        /// <summary>
        /// The one generator that NextRandom draws from for every password character.
        /// </summary>
        private static RandomNumberGenerator rg = RandomNumberGenerator.Create();

        public static UcwSourceRecord FieldMap = new UcwSourceRecord();

        public static bool CollisionIgnore;
        public static bool CollisionAppendNumber;
        public static string CollisionScript;

        /// <summary>
        /// When set, PrepareRecord builds usernames, from UsernameFormat or, if ScriptUsernames is
        /// also set, from the script file path in UsernameGenerationScript.
        /// </summary>
        public static bool GenerateUsernames;
        public static bool ScriptUsernames;
        public static string UsernameGenerationScript;
        public static string UsernameFormat;

        public static bool GeneratePasswords;
        public static bool ScriptPasswords;
        public static string PasswordGenerationScript;
        public static string PasswordManual;
        public static int PasswordLength;
        /// <summary>
        /// Null turns off the character-set path, and PrepareRecord falls back to PasswordManual.
        /// </summary>
        public static Charset PasswordCharacterSet = null;

        public static bool MustChangePassword;
        public static bool CannotChangePassword;
        public static bool PasswordNeverExpires;
        public static bool DisableAccount;

        /// <summary>
        /// The value "DS" keeps each record's own AdLocation. Any other value replaces it.
        /// </summary>
        public static string BaseDn;


        /// <summary>
        /// For each flag, true keeps the value that came from the data source and false overwrites
        /// it with the matching wizard-wide field. DsHomeDirectory governs both HomeDirectory and
        /// HomeDrive.
        /// </summary>
        public static bool DsProfilePath, DsLogonScript, DsHomeDirectory;

        public static string ProfilePath;
        public static string LogonScript;
        public static string HomeDirectory;
        public static string HomeDrive;

        public static List<DirectoryEntry> Groups = new List<DirectoryEntry>();
        public static string CreateGroup;

        public static bool AutoCreateHomeFolder;
        public static bool AssignUserRights;
        public static string UserRights;
        public static bool AssignAdditionalRights;
        public static Dictionary<DirectoryEntry, string> AdditionalRights = new Dictionary<DirectoryEntry, string>();

        public static bool CopyFilesToHomeFolder;
        public static List<string> FilesToCopy = new List<string>();
        public static string HomeFolderPhysicalLocation;

        /// <summary>
        /// Uses rejection sampling so every result in 0..maxValue-1 is equally likely. maxValue
        /// must be positive, since zero divides by zero. For maxValue 10: uint.MaxValue % 10 is 5,
        /// so limit is 4294967290. The six values at or above it are drawn again, and the
        /// 4294967290 values left split evenly over ten remainders.
        /// </summary>
        private static int NextRandom(int maxValue)
        {
            byte[] buffer = new byte[4];
            uint limit = uint.MaxValue - (uint.MaxValue % (uint)maxValue);
            uint value;
            do
            {
                rg.GetBytes(buffer);
                value = BitConverter.ToUInt32(buffer, 0);
            } while (value >= limit);
            return (int)(value % (uint)maxValue);
        }

        /// <summary>
        /// Applies the wizard settings to one source record and fills in its username and password.
        /// It changes the record passed in and returns that same object. Throws when a record has
        /// no username or password and no way to make one was chosen, or its script fails.
        /// </summary>
        public static UcwSourceRecord PrepareRecord(UcwSourceRecord Record)
        {
            // Each line picks the source value or the wizard value, so a record keeps a field only
            // when its Ds flag is set.
            Record.ProfilePath = DsProfilePath ? Record.ProfilePath : ProfilePath;
            Record.ScriptPath = DsLogonScript ? Record.ScriptPath : LogonScript;
            Record.HomeDirectory = DsHomeDirectory ? Record.HomeDirectory : HomeDirectory;
            Record.HomeDrive = DsHomeDirectory ? Record.HomeDrive : HomeDrive;
            Record.AdLocation = BaseDn == "DS" ? Record.AdLocation : BaseDn;

            Record.Groups = Groups;
            // The container name is always taken from the full name, whatever the data source
            // supplied.
            Record.ContainerName = Record.Fullname;

            if (GenerateUsernames)
            {
                if (!ScriptUsernames)
                {
                    // Tokens are replaced in order and case matters, so {Y} (full year) and {y}
                    // (last two digits) are separate. For example, "{FI}.{SN}" with Forename "Ann"
                    // and Surname "Lee" gives "A.Lee". Forename and Surname must be non-empty,
                    // because their first character is read.
                    Record.Username = UsernameFormat;
                    Record.Username = Record.Username.Replace("{FN}", Record.Forename);
                    Record.Username = Record.Username.Replace("{FI}", Record.Forename[0].ToString());
                    Record.Username = Record.Username.Replace("{SN}", Record.Surname);
                    Record.Username = Record.Username.Replace("{SI}", Record.Surname[0].ToString());
                    Record.Username = Record.Username.Replace("{D}", DateTime.Now.Day.ToString());
                    Record.Username = Record.Username.Replace("{M}", DateTime.Now.Month.ToString());
                    Record.Username = Record.Username.Replace("{Y}", DateTime.Now.Year.ToString());
                    Record.Username = Record.Username.Replace("{y}", DateTime.Now.Year.ToString().Substring(2));
                    // An initial that is blank or whitespace removes the {I} token instead of
                    // throwing.
                    if (!string.IsNullOrWhiteSpace(Record.Initial))
                    {
                        Record.Username = Record.Username.Replace("{I}", Record.Initial[0].ToString());
                    }
                    else
                    {
                        Record.Username = Record.Username.Replace("{I}", "");
                    }
                }
                else
                {
                    // The script sees the record as "user", and its final value becomes the
                    // username. A failing script or a non-string result refuses the record.
                    JintEngine engine = new JintEngine();
                    engine.SetParameter("user", Record);
                    try
                    {
                        Record.Username = (string)engine.Run(File.ReadAllText(UsernameGenerationScript));
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("User " + Record.Fullname + " does not have a username: the username script failed. " + ex.Message);
                    }
                }
            }
            else
            {
                // Without generation, the data source must supply the username itself.
                if (string.IsNullOrWhiteSpace(Record.Username)) throw new Exception("User " + Record.Fullname + " does not have a username and no generation method was chosen.");
            }

            if (GeneratePasswords)
            {
                if (!ScriptPasswords)
                {
                    // Cycles through the character-set strings in order and takes one random
                    // character from each. charSetInt starts at -1, so the first pass uses string
                    // 0. With strings "abc" and "0123" and length 5, the sets used are 0,1,0,1,0,
                    // giving letter, digit, letter, digit, letter.
                    if (PasswordLength > 0 && PasswordCharacterSet != null)
                    {
                        Record.Password = "";
                        int charSetInt = -1;
                        for (int i = 0; i < PasswordLength; i++)
                        {
                            if (charSetInt == PasswordCharacterSet.charset.Count - 1)
                            {
                                charSetInt = 0;
                            }
                            else
                            {
                                charSetInt++;
                            }

                            string s = PasswordCharacterSet.charset[charSetInt];
                            Record.Password += s[NextRandom(s.Length)];
                        }
                    }
                    else if (PasswordManual != "")
                    {
                        Record.Password = PasswordManual;
                    }
                }
                else
                {
                    // This engine is given no record, so the script cannot read user fields.
                    // A failing script or a non-string result refuses the record.
                    JintEngine engine = new JintEngine();
                    try
                    {
                        Record.Password = (string)engine.Run(File.ReadAllText(PasswordGenerationScript));
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("User " + Record.Fullname + " does not have a password: the password script failed. " + ex.Message);
                    }
                }
            }
            else
            {
                // Without generation, the data source must supply the password itself.
                if (string.IsNullOrWhiteSpace(Record.Password))
                {
                    throw new Exception("User " + Record.Fullname + " does not have a password and no generation method was chosen.");
                }
            }

            // The same object that was passed in, now changed.
            return Record;
        }

        public static void CreateAccount(UcwSourceRecord Record)
        {

        }
    }

}
