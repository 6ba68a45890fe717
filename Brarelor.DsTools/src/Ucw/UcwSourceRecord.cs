/*
 * Holds one user's data as read from a source. This covers naming fields, password, home, profile
 * and script paths, directory location, status text, groups as directory entries, and a dictionary
 * of extra named properties. Nearly every member is a plain get/set pair with no checks. The one
 * rule is in the Fullname setter, which copies the full name into ContainerName when ContainerName
 * is the empty string.
 */
using System.Collections.Generic;
using System.DirectoryServices;

namespace Brarelor.DsTools.Ucw
{
    public class UcwSourceRecord
    {
        /// <summary>
        /// Starts as an empty list so Add works on a new record; the Groups setter can replace it,
        /// including with null.
        /// </summary>
        private List<DirectoryEntry> groups = new List<DirectoryEntry>();
        private string containerName;
        public string ContainerName
        {
            get { return containerName; }
            set { containerName = value; }
        }
        private string status;
        public string Status
        {
            get { return status;}
            set { status = value; }
        }

        public List<DirectoryEntry> Groups
        {
            get { return groups; }
            set { groups = value; }
        }
        private string username;
        public string Username
        {
            get { return username; }
            set { username = value; }
        }
        private string password;
        public string Password
        {
            get { return password; }
            set { password = value; }
        }
        private string homeDirectory;
        public string HomeDirectory
        {
            get { return homeDirectory; }
            set { homeDirectory = value; }
        }
        private string homeDrive;
        public string HomeDrive
        {
            get { return homeDrive; }
            set { homeDrive = value; }
        }
        private string profilePath;
        public string ProfilePath
        {
            get { return profilePath; }
            set { profilePath = value; }
        }
        private string scriptPath;
        public string ScriptPath
        {
            get { return scriptPath; }
            set { scriptPath = value; }
        }
        private string forename;
        public string Forename
        {
            get { return forename; }
            set { forename = value; }
        }
        private string surname;
        public string Surname
        {
            get { return surname; }
            set { surname = value; }
        }
        private string initial;
        public string Initial
        {
            get { return initial; }
            set { initial = value; }
        }
        private string fullname;
        public string Fullname
        {
            get { return fullname; }
            set {
                fullname = value;
                // The check is for "" and not null, and ContainerName starts null. On a fresh
                // record, setting Fullname to "A B" leaves ContainerName null. Only after
                // ContainerName is set to "" does the same call set it to "A B", and any other
                // earlier value is kept.
                if (ContainerName == "")
                {
                    ContainerName =  value;
                }
            }
        }
        private string adLocation;
        public string AdLocation
        {
            get { return adLocation; }
            set { adLocation = value; }
        }
        private string mail;
        public string Mail
        {
            get { return mail; }
            set { mail = value; }
        }
        private string title;
        public string Title
        {
            get { return title; }
            set { title = value; }
        }
        /// <summary>
        /// A public field rather than a property, starting empty, with string keys and values of
        /// any type.
        /// </summary>
        public Dictionary<string, object> AdditionalProperties = new Dictionary<string, object>();
    }
}
