/*
 * Tests that run the Progress page and product registration against a directory seeded from
 * seed.ldif. xUnit builds a new instance for each test, so the constructor runs before every test.
 * It gives each test its own copy of the seed, named by the UCW_DIRECTORY environment variable,
 * and resets the static Processor settings that the tests change. Run turns names into prepared
 * records, runs the page and returns the lines of its log list. Attribute reads back one value of
 * the entry that was made.
 */
using System;
using System.Diagnostics;
using System.DirectoryServices;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Brarelor.Activation;
using Brarelor.DsTools;
using Brarelor.DsTools.Pages;
using Brarelor.DsTools.Ucw;
using Xunit;

namespace Tests
{
    public class DirectoryTests
    {
        /// <summary>
        /// The container that holds every entry these tests create or read, the Helpdesk group
        /// included.
        /// </summary>
        private const string Staff = "OU=Staff,DC=example,DC=test";

        public DirectoryTests()
        {
            // GetTempFileName already creates an empty file, so the copy must overwrite it or
            // File.Copy throws. A fresh copy for each test keeps users created by one test out of
            // the next.
            string directory = Path.GetTempFileName();
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.ldif"), directory, true);
            Environment.SetEnvironmentVariable("UCW_DIRECTORY", directory);

            // Processor is static, so each setting a test may change is set again here. With the
            // {FI}{SN} format, a user named Jane Doe gets the username JDoe.
            Processor.BaseDn = "LDAP://" + Staff;
            Processor.GenerateUsernames = true;
            Processor.ScriptUsernames = false;
            Processor.UsernameFormat = "{FI}{SN}";
            Processor.GeneratePasswords = true;
            Processor.ScriptPasswords = false;
            Processor.PasswordLength = 0;
            Processor.PasswordManual = "Secret-123";
            Processor.CollisionAppendNumber = true;
            Processor.CollisionIgnore = false;
            Processor.CollisionScript = "";
            Processor.AutoCreateHomeFolder = false;
            // Clear comes first so the group list does not grow by one Helpdesk entry per test.
            Processor.Groups.Clear();
            Processor.Groups.Add(new DirectoryEntry("LDAP://CN=Helpdesk," + Staff));
        }

        /// <summary>
        /// Runs the Progress page over the people, prepared as the wizard prepares them; returns its log.
        /// </summary>
        private static string[] Run(params string[] names)
        {
            // Each name is split at its spaces: the first word becomes Forename and the second
            // becomes Surname. "Doe, Jane" gives Forename "Doe," and Surname "Jane", and a name
            // with no space throws before any record exists. The mail value carries %username%,
            // which the first test expects to be replaced by the username.
            Processor.Records = names.Select(n => Processor.PrepareRecord(new UcwSourceRecord { Forename = n.Split(' ')[0], Surname = n.Split(' ')[1], Fullname = n, Mail = "%username%@example.test" })).ToArray();
            Progress page = new Progress();
            // The log is read as soon as ActivePage returns, so these tests depend on all
            // processing being finished by then.
            page.ActivePage();
            // Each item's text is one log line, so an empty array means the run reported nothing.
            return ((ListView)page.Controls["listView1"]).Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        private static object Attribute(string cn, string name)
        {
            // The CN is put into the path as given, so a caller must escape commas itself, as with
            // "Doe\\, Jane". A multi-valued attribute comes back as object[].
            return new DirectoryEntry("LDAP://CN=" + cn + "," + Staff).Properties[name].Value;
        }

        [Fact]
        public void ProgressCreatesUsersAndAvoidsCollisions()
        {
            Assert.Empty(Run("Jane Doe", "John Smith"));

            Assert.Equal("JDoe", Attribute("Jane Doe", "sAMAccountName"));
            Assert.Equal("JDoe@example.test", Attribute("Jane Doe", "mail"));
            Assert.Equal("Secret-123", Attribute("Jane Doe", "userPassword"));
            Assert.Equal("512", Attribute("Jane Doe", "userAccountControl"));
            // The expected suffix shows the run took the collision path. CollisionAppendNumber
            // adds 1 to both the username and the entry name.
            Assert.Equal("JSmith1", Attribute("John Smith 1", "sAMAccountName"));
            Assert.Contains("CN=John Smith 1," + Staff, (object[])Attribute("Helpdesk", "member"));
            // The comma in this name has to be escaped in the entry's DN. The {FI}{SN} format
            // turns Forename "Doe," and Surname "Jane" into DJane.
            Assert.Empty(Run("Doe, Jane"));
            Assert.Equal("DJane", Attribute("Doe\\, Jane", "sAMAccountName"));

            Processor.CollisionAppendNumber = false;
            // With CollisionIgnore set, the colliding record is skipped and no John Smith 2 entry
            // is made. Run replaced Records, so Records[0] is this record.
            Processor.CollisionIgnore = true;
            Run("John Smith");
            Assert.Equal("Skipped due to username collision.", Processor.Records[0].Status);
            Assert.False(DirectoryEntry.Exists("LDAP://CN=John Smith 2," + Staff));

            Processor.PasswordManual = "short";
            // Each log line starts with the user's full name and a colon.
            Assert.Contains("Ann Lee: Unable to set password.  It may not meet complexity requirements on the domain.", Run("Ann Lee"));

            Processor.BaseDn = "LDAP://OU=Gone,DC=example,DC=test";
            // The log holds exactly one line: the bind failure is reported, and no password
            // message follows it.
            Assert.Equal(new[] { "Ann Lee: Failed to bind to the directory service. There is no such object on the server." }, Run("Ann Lee"));
        }

        [Fact]
        public void UnregisteredRunStopsAfterFiveUsers()
        {
            // A run that is not registered creates five users, stops before the sixth and logs
            // only the summary line.
            string[] log = Run("A One", "B Two", "C Three", "D Four", "E Five", "F Six");
            Assert.Equal(new[] { "Created 5 users.  Please register to create more." }, log);
            Assert.True(DirectoryEntry.Exists("LDAP://CN=E Five," + Staff));
            Assert.False(DirectoryEntry.Exists("LDAP://CN=F Six," + Staff));
        }

        [Fact]
        public void RegistrationIsRefusedForTheDomainSid()
        {
            RegistrationResult result;
            // The server is killed in finally, so it does not outlive a registration call that
            // throws. The result is declared outside the try so it can be checked after the server
            // is gone.
            Process server = Setup.StartServer("ActivationServer.exe", 5512);
            try
            {
                result = new ProductActivator().SimpleRegistration("ANY-KEY", "UCW", IdentifierType.DomainIdentifier);
            }
            finally
            {
                server.Kill();
            }
            Assert.False(result.Registered);
            Assert.Equal("The product key is not valid for UCW on S-1-5-21-1004336348-1177238915-682003330.", result.Message);
        }
    }
}
