/*
 * Checks that the SQL Server data source plug-in reads column names and records the way a user
 * would set them up in its selection control. The server process is given a free loopback port and
 * a folder of CSV files. The files are named by database, schema and table, to match the values
 * the test types. The process is killed in finally whatever the asserts do.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Brarelor.DsTools.Ucw;
using Xunit;

namespace Tests
{
    public class SqlServerTests
    {
        [Fact]
        public void SqlSourceReadsTableThroughStandIn()
        {
            // Port 0 makes the OS choose a free port. The listener is stopped so the server can
            // bind that port.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            // Csv with no lines writes an empty temp file; only its folder is used here.
            string folder = Path.GetDirectoryName(Setup.Csv());
            File.WriteAllLines(Path.Combine(folder, "Staff.dbo.People.csv"), new[] { "Given,Family,Job", "Ada,Lovelace,Analyst", "Alan,Turing,Engineer" });
            File.WriteAllLines(Path.Combine(folder, "Staff.dbo.Rooms.csv"), new[] { "Room,Floor", "A1,1" });
            Process server = Setup.StartServer("SqlServerStandIn.exe", port, port + " \"" + folder + "\"");

            IUcwDataSource sql = Setup.Source("Microsoft SQL Server Database");
            UserControl ui = sql.GetSelectionInterface();
            // The plug-in takes a server of the form host,port, so the port goes after the
            // address.
            ui.Controls["textBoxServer"].Text = "127.0.0.1," + port;
            ui.Controls["textBoxDatabase"].Text = "Staff";
            ui.Controls["textBoxTable"].Text = "dbo.People";
            ((RadioButton)ui.Controls["radioUserPass"]).Checked = true;
            try
            {
                Assert.Equal(new[] { "Given", "Family", "Job" }, sql.GetColumnIdentifiers());
                // The mapping gives a column name for each field. With Fullname empty, each full
                // name is built from forename and surname, so the second row, Alan and Turing,
                // becomes "Alan Turing".
                UcwSourceRecord[] records = sql.GetRecords(new UcwSourceRecord { Forename = "Given", Surname = "Family", Fullname = "", Title = "Job" });
                Assert.Equal(2, sql.GetRecordCount());
                Assert.Equal("Alan Turing", records[1].Fullname);
                Assert.Equal("Analyst", records[0].Title);

                // Another table, named without its schema: only its own columns, from the default schema.
                ui.Controls["textBoxTable"].Text = "Rooms";
                // This is a Windows Forms timer, which ticks only while a message loop runs. A
                // modal message box runs one, so the box is closed about three seconds after it
                // appears.
                using (Timer closeMessage = new Timer { Interval = 3000, Enabled = true })
                {
                    // A failed load shows its error in a message box: closing it lets the test fail, not wait.
                    closeMessage.Tick += (s, e) => Application.OpenForms.Cast<Form>().ToList().ForEach(f => f.Close());
                    // Only the two columns of the Rooms file are expected, none from People.
                    Assert.Equal(new[] { "Room", "Floor" }, sql.GetColumnIdentifiers());
                }
            }
            finally
            {
                server.Kill();
            }
        }
    }
}
