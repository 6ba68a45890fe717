/*
 * Exposes what is typed into the SQL Server selection controls as properties, and builds a
 * SqlClient connection string from the server, database and login choice each time
 * ConnectionString is read. The table name is not part of that string. The setters write straight
 * into the controls.
 */
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Brarelor.DsTools.DataSource
{
    /// <summary>
    /// The SQL Server source's selection control: where the table is and how to log in.
    /// </summary>
    public partial class DbSelector : UserControl
    {
        public DbSelector()
        {
            InitializeComponent();
        }

        public string Server
        {
            get { return textBoxServer.Text; }
            set { textBoxServer.Text = value; }
        }

        public string Database
        {
            get { return textBoxDatabase.Text; }
            set { textBoxDatabase.Text = value; }
        }

        public string Table
        {
            get { return textBoxTable.Text; }
            set { textBoxTable.Text = value; }
        }

        public bool IntegratedAuth
        {
            get { return radioIntegrated.Checked; }
            set { radioIntegrated.Checked = value; }
        }

        public bool UserPassAuth
        {
            get { return radioUserPass.Checked; }
            set { radioUserPass.Checked = value; }
        }

        /// <summary>
        /// An empty server means this machine.
        /// </summary>
        public string ConnectionString
        {
            get
            {
                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
                // Only an exactly empty box is replaced; a server name made of spaces is passed
                // through as typed.
                builder.DataSource = Server == "" ? "localhost" : Server;
                builder.InitialCatalog = Database;
                builder.IntegratedSecurity = IntegratedAuth;
                // With the user-and-password radio chosen, Server "db1" and Database "Staff" give
                // Data Source=db1 and Initial Catalog=Staff plus the typed user ID and password.
                // With neither radio checked, no credentials are added.
                if (UserPassAuth)
                {
                    builder.UserID = textBoxUser.Text;
                    builder.Password = textBoxPassword.Text;
                }
                return builder.ConnectionString;
            }
        }
    }
}
