/*
 * Shared helpers and the wizard tests, which rely on the static Processor and DataSourceManager
 * state. Parallel runs are turned off for the whole assembly because all test classes share that
 * state. Setup loads the data source plug-ins once and selects one by name. It also writes
 * temporary CSV files, fills in the CSV selection control and starts server processes under mono.
 * WizardTests cover plug-in loading, username and password preparation, CSV reading, and the
 * records the last option page prepares.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Brarelor.DsTools;
using Brarelor.DsTools.Pages;
using Brarelor.DsTools.Ucw;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public static class Setup
    {
        /// <summary>
        /// DataSourceManager is static, so the plug-ins are loaded only once in the test process.
        /// </summary>
        private static bool loaded;

        /// <summary>
        /// The plug-in of that name, as the program loads it from the DataSources folder, selected.
        /// </summary>
        public static IUcwDataSource Source(string name)
        {
            if (!loaded) DataSourceManager.Init(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DataSources"));
            loaded = true;
            // Every call selects the plug-in again, so the last helper called decides which source
            // the wizard reads.
            DataSourceManager.SetSelectedDataSource(name);
            return DataSourceManager.SelectedDataSource;
        }

        /// <summary>
        /// Each call writes a new temp file, one line for each argument; with no arguments the file
        /// is empty.
        /// </summary>
        public static string Csv(params string[] lines)
        {
            string file = Path.GetTempFileName();
            File.WriteAllLines(file, lines);
            return file;
        }

        /// <summary>
        /// The CSV source with that file chosen in its selection control, as a user fills it in.
        /// </summary>
        public static IUcwDataSource CsvSource(string file, bool headerRow)
        {
            IUcwDataSource csv = Source("CSV File");
            UserControl ui = csv.GetSelectionInterface();
            // The control's text box holds the file path, and its check box says whether the first
            // line is a header.
            ui.Controls["textBox1"].Text = file;
            ((CheckBox)ui.Controls["checkBox1"]).Checked = headerRow;
            return csv;
        }

        /// <summary>
        /// Starts a stand-in program of bin/ and waits until it listens on the port.
        /// </summary>
        public static Process StartServer(string program, int port, string arguments = "")
        {
            // The program path is quoted so a base directory with spaces stays one argument to
            // mono.
            Process server = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, program) + "\" " + arguments) { UseShellExecute = false });
            // A connection that succeeds shows the server is listening. The loop tries up to 100
            // times, 100 ms apart, which is about ten seconds. After that the process is still
            // returned, so the caller's finally can kill it.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    new TcpClient("127.0.0.1", port).Close();
                    return server;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            return server;
        }
    }

    public class WizardTests
    {
        [Fact]
        public void StartLoadsBothPlugins()
        {
            Setup.Source("CSV File");
            // Sorting makes the check independent of the order in which the plug-ins load.
            Assert.Equal(new[] { "CSV File", "Microsoft SQL Server Database" }, DataSourceManager.DataSources.Select(ds => ds.Name).OrderBy(n => n));
        }

        private static UcwSourceRecord Person()
        {
            // Initial is set so the {I} token has a value.
            return new UcwSourceRecord { Forename = "Jane", Surname = "Doe", Initial = "Q", Fullname = "Jane Doe" };
        }

        [Fact]
        public void PrepareRecordMakesUsernameFromFormatAndGeneratesPassword()
        {
            Processor.GenerateUsernames = true;
            Processor.ScriptUsernames = false;
            Processor.UsernameFormat = "{FI}{SN}{I}";
            Processor.GeneratePasswords = true;
            Processor.ScriptPasswords = false;
            Processor.PasswordLength = 7;
            Processor.PasswordCharacterSet = new Charset();
            Processor.PasswordCharacterSet.charset.AddRange(new[] { "ab", "XY", "12" });

            // With format {FI}{SN}{I}, the user gives J, Doe and Q, which is JDoeQ. Seven password
            // characters are drawn from the three sets in turn (ab, XY, 12, ab, XY, 12, ab), as
            // the pattern below checks.
            UcwSourceRecord record = Processor.PrepareRecord(Person());

            Assert.Equal("JDoeQ", record.Username);
            Assert.Equal("Jane Doe", record.ContainerName);
            Assert.Matches("^[ab][XY][12][ab][XY][12][ab]$", record.Password);
        }

        [Fact]
        public void PrepareRecordMakesUsernameByScript()
        {
            string script = Path.GetTempFileName();
            // The script is a JavaScript expression with the record bound as user; the value of
            // its last statement becomes the username.
            File.WriteAllText(script, "user.Forename.toLowerCase() + '.' + user.Surname.toLowerCase()");
            Processor.GenerateUsernames = true;
            Processor.ScriptUsernames = true;
            Processor.UsernameGenerationScript = script;
            // Password generation is off and the record carries its own password, so preparation
            // does not stop for lack of one.
            Processor.GeneratePasswords = false;

            UcwSourceRecord record = Person();
            record.Password = "Secret1!";
            Assert.Equal("jane.doe", Processor.PrepareRecord(record).Username);
        }

        [Fact]
        public void PrepareRecordRefusesRecordWithoutUsernameOrPassword()
        {
            Processor.GenerateUsernames = false;
            // With no username and no generation, PrepareRecord throws a plain Exception that
            // names the user's full name.
            Exception ex = Assert.Throws<Exception>(() => Processor.PrepareRecord(Person()));
            Assert.Equal("User Jane Doe does not have a username and no generation method was chosen.", ex.Message);

            UcwSourceRecord record = Person();
            // Setting a username gets past the username check, so the password script is reached.
            // Only the fixed start of its error message is compared.
            record.Username = "jdoe";
            Processor.GeneratePasswords = true;
            Processor.ScriptPasswords = true;
            Processor.PasswordGenerationScript = Path.GetTempFileName();
            File.WriteAllText(Processor.PasswordGenerationScript, "user.Surname + '!'");
            ex = Assert.Throws<Exception>(() => Processor.PrepareRecord(record));
            Assert.StartsWith("User Jane Doe does not have a password: the password script failed. ", ex.Message);
        }

        [Fact]
        public void CsvSourceReadsMappedColumnsWithAndWithoutHeaderRow()
        {
            string file = Setup.Csv("First,Last,Email", "Ada,Lovelace,ada@example.test", "Alan,Turing,alan@example.test");
            IUcwDataSource csv = Setup.CsvSource(file, true);
            // With a header row, the column names come from the first line and that line is not a
            // record.
            Assert.Equal(new[] { "First", "Last", "Email" }, csv.GetColumnIdentifiers());
            UcwSourceRecord[] records = csv.GetRecords(new UcwSourceRecord { Forename = "First", Surname = "Last", Fullname = "", Mail = "Email" });
            Assert.Equal(2, records.Length);
            // Fullname is mapped to an empty name, so it is built from First and Last.
            Assert.Equal("Ada Lovelace", records[0].Fullname);
            Assert.Equal("alan@example.test", records[1].Mail);

            csv = Setup.CsvSource(file, false);
            // Without a header row, columns are numbered from 1 and the header line is read as
            // data, which makes three records.
            Assert.Equal(new[] { "Column 1", "Column 2", "Column 3" }, csv.GetColumnIdentifiers());
            records = csv.GetRecords(new UcwSourceRecord { Fullname = "Column 1" });
            Assert.Equal(new[] { "First", "Ada", "Alan" }, records.Select(r => r.Fullname));
            Assert.Equal(3, csv.GetRecordCount());

            csv = Setup.CsvSource(Setup.Csv("Name,Email", "\"Hopper, Grace\",grace@example.test"), true);
            records = csv.GetRecords(new UcwSourceRecord { Fullname = "Name", Mail = "Email" });
            // A quoted field keeps its comma and is read as one value.
            Assert.Equal("Hopper, Grace", records[0].Fullname);
            Assert.Equal("grace@example.test", records[0].Mail);
        }

        [Fact]
        public void LastOptionPagePreparesRecordsOrRefuses()
        {
            Setup.CsvSource(Setup.Csv("First,Last", "Ada,Lovelace", "Alan,Turing", "Grace,Hopper"), true);
            Processor.FieldMap = new UcwSourceRecord { Forename = "First", Surname = "Last", Fullname = "" };
            Processor.BaseDn = "LDAP://OU=Staff,DC=example,DC=test";
            Processor.GenerateUsernames = true;
            Processor.ScriptUsernames = false;
            Processor.UsernameFormat = "{FI}{SN}";
            Processor.GeneratePasswords = true;
            Processor.ScriptPasswords = false;
            Processor.PasswordLength = 10;
            Processor.PasswordCharacterSet = new Charset();
            Processor.PasswordCharacterSet.charset.Add("abc");

            // NextClicked reads the selected CSV through FieldMap and prepares each row. Each
            // record gets BaseDn as its AdLocation and a 10-character password drawn from "abc".
            Assert.True(new HomeFolderOptions().NextClicked());
            Assert.Equal(new[] { "ALovelace", "ATuring", "GHopper" }, Processor.Records.Select(r => r.Username));
            Assert.All(Processor.Records, r => Assert.Equal(Processor.BaseDn, r.AdLocation));
            Assert.All(Processor.Records, r => Assert.Equal(10, r.Password.Length));

            Processor.GenerateUsernames = false;
            // ReadRecords stops at the first row that fails preparation and passes on
            // PrepareRecord's exception.
            Exception ex = Assert.Throws<Exception>(() => HomeFolderOptions.ReadRecords());
            Assert.StartsWith("User Ada Lovelace does not have a username", ex.Message);
        }
    }
}
