/*
 * Reads a SQL Server table and turns its rows into UcwSourceRecord objects. GetSelectionInterface
 * loads stored settings into the single DbSelector and returns it, and ReadyToAdvance saves the
 * selector's values back and checks the choice. GetColumnIdentifiers then loads the whole table
 * into the shared DataTable and returns its column names. GetRecords and GetRecordCount only read
 * that DataTable, so they see no rows until a load has succeeded.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using Brarelor.DsTools.Ucw;

namespace Brarelor.DsTools.DataSource
{
    public class mssql : UcwDataSource
    {
        public override string Name
        {
            get
            {
                return "Microsoft SQL Server Database";
            }
        }

        public override string[] FileExtensions
        {
            get
            {
                return base.FileExtensions;
            }
        }
        
        /// <summary>
        /// FieldMap carries column names, not values: each non-blank property names a column of tbl
        /// whose text goes into the same property of the record made for each row, in row order. A
        /// blank mapping leaves that property unset.
        /// </summary>
        public override UcwSourceRecord[] GetRecords(UcwSourceRecord FieldMap)
        {
            List<UcwSourceRecord> Recz = new List<UcwSourceRecord>();
            UcwSourceRecord r;

            foreach (DataRow dr in tbl.Rows)
            {
                r = new UcwSourceRecord();

                if (!string.IsNullOrWhiteSpace(FieldMap.Forename))
                {
                    // A NULL cell comes back as DBNull, whose ToString gives an empty string.
                    r.Forename = dr[FieldMap.Forename].ToString();
                }

                if (!string.IsNullOrWhiteSpace(FieldMap.Surname))
                {
                    r.Surname = dr[FieldMap.Surname].ToString();
                }

                // With no Fullname column but both name columns mapped, the full name is built
                // from the values just read, so "Ada" and "Lovelace" give "Ada Lovelace".
                if (string.IsNullOrWhiteSpace(FieldMap.Fullname) && (!string.IsNullOrWhiteSpace(FieldMap.Surname)) && (!string.IsNullOrWhiteSpace(FieldMap.Forename)))
                {
                    r.Fullname = r.Forename + " " + r.Surname;
                }
                else if (FieldMap.Fullname != "")
                {
                    r.Fullname = dr[FieldMap.Fullname].ToString();
                }

                if (!string.IsNullOrWhiteSpace(FieldMap.AdLocation))
                {
                    r.AdLocation = dr[FieldMap.AdLocation].ToString();
                }

                if (!string.IsNullOrWhiteSpace(FieldMap.HomeDirectory))
                {
                    r.HomeDirectory = dr[FieldMap.HomeDirectory].ToString();
                }

                if (!string.IsNullOrWhiteSpace(FieldMap.HomeDrive))
                {
                    r.HomeDrive = dr[FieldMap.HomeDrive].ToString();
                }

                if (!string.IsNullOrWhiteSpace(FieldMap.Mail))
                {
                    r.Mail = dr[FieldMap.Mail].ToString();
                }

                if (!string.IsNullOrWhiteSpace(FieldMap.ProfilePath))
                {
                    r.ProfilePath = dr[FieldMap.ProfilePath].ToString();
                }

                if (!string.IsNullOrWhiteSpace(FieldMap.ScriptPath))
                {
                    r.ScriptPath = dr[FieldMap.ScriptPath].ToString();
                }

                if (!string.IsNullOrWhiteSpace(FieldMap.Title))
                {
                    r.Title = dr[FieldMap.Title].ToString();
                }

                Recz.Add(r);
            }
            return Recz.ToArray();
        }

        /// <summary>
        /// Counts the rows of the last load, so it is zero until GetColumnIdentifiers has filled
        /// tbl.
        /// </summary>
        public override int GetRecordCount()
        {
            return tbl.Rows.Count;
        }

        /// <summary>
        /// Each call copies the stored values into the same DbSelector, replacing what it showed;
        /// with nothing stored, integrated authentication is on and user/password is off.
        /// </summary>
        public override UserControl GetSelectionInterface()
        {
            UI.Server = Settings.GetString("mssql-server", "");
            UI.Database = Settings.GetString("mssql-database", "");
            UI.Table = Settings.GetString("mssql-table", "");
            UI.IntegratedAuth = Settings.GetBool("mssql-integratedauth", true);
            UI.UserPassAuth = Settings.GetBool("mssql-unpwauth", false);
            return UI;
        }

        /// <summary>
        /// Every read of this property also saves all five selector values to settings. The server
        /// may be blank; database and table only have to differ from the empty string.
        /// </summary>
        public override bool ReadyToAdvance
        {
            get
            {
                Settings.WriteString("mssql-server", UI.Server);
                Settings.WriteString("mssql-database", UI.Database);
                Settings.WriteString("mssql-table", UI.Table);
                Settings.WriteBool("mssql-unpwauth", UI.UserPassAuth);
                Settings.WriteBool("mssql-integratedauth", UI.IntegratedAuth);

                return ((UI.Database != "") && (UI.Table != ""));
            }
        }

        /// <summary>
        /// Errors inside the try, such as a failed open or query, go to a message box and are not
        /// rethrown, so the caller still gets the columns of whatever tbl holds, none once the
        /// reset has run.
        /// </summary>
        public override string[] GetColumnIdentifiers()
        {
            using (SqlConnection cnn = new SqlConnection(UI.ConnectionString))
            {
                try
                {
                    // Resetting first means a failed load leaves the table empty rather than
                    // holding rows or columns from the previous table.
                    tbl.Reset();
                    cnn.Open();
                    // Database and table are each bracket-quoted, so "Sales.dbo.Users" becomes
                    // [Sales].[dbo].[Users]; a table without a schema, "Users", becomes
                    // [Sales]..[Users], in the default schema.
                    using (SqlCommand cmd = new SqlCommand("SELECT * FROM " + QuoteName(UI.Database) + (UI.Table.Contains(".") ? "." : "..") + QuoteName(UI.Table), cnn))
                    {
                        using (SqlDataAdapter sda = new SqlDataAdapter(cmd))
                        {
                            // Fill builds tbl's columns from the query result, since Reset cleared
                            // the old schema.
                            sda.Fill(tbl);
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }

            List<string> names = new List<string>();
            foreach (DataColumn dc in tbl.Columns)
            {
                names.Add(dc.ColumnName);
            }
            return names.ToArray();
        }

        /// <summary>
        /// Trims each dot-separated part, strips one existing bracket pair and its doubled ]]
        /// escapes, then rebrackets with any ] doubled, so "dbo.[My]]Tab]" gives [dbo].[My]]Tab];
        /// null gives an empty string.
        /// </summary>
        private static string QuoteName(string name)
        {
            if (name == null)
            {
                return "";
            }

            List<string> parts = new List<string>();
            foreach (string part in name.Split('.'))
            {
                string p = part.Trim();
                if (p.Length == 0)
                {
                    // An empty part stays empty so "Sales..Users" keeps its double dot.
                    parts.Add("");
                    continue;
                }
                if (p.Length >= 2 && p.StartsWith("[") && p.EndsWith("]"))
                {
                    p = p.Substring(1, p.Length - 2).Replace("]]", "]");
                }
                parts.Add("[" + p.Replace("]", "]]") + "]");
            }
            return string.Join(".", parts);
        }

        /// <summary>
        /// Shared by the settings methods and GetColumnIdentifiers, which takes its connection
        /// string from it.
        /// </summary>
        public DbSelector UI = new DbSelector();
        /// <summary>
        /// Holds the last loaded table, which GetRecords and GetRecordCount read without querying
        /// again.
        /// </summary>
        public DataTable tbl = new DataTable();
    }
}
