/*
 * Reads a CSV file picked in a CsvInterface control and turns its rows into UcwSourceRecord
 * objects for the UcwDataSource base. GetColumnIdentifiers and GetRecords each reread the file
 * named by that control. Both take column names from the first line, or make "Column n" names when
 * HeaderRows is false, and both split lines with SplitFields. GetRecords then fills each record's
 * properties by looking up the column names held in the FieldMap record. ReadyToAdvance reports
 * whether a file has been chosen.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Brarelor.DsTools.Ucw;

namespace Brarelor.DsTools.DataSources
{
    public class Csv : UcwDataSource
    {

        /// <summary>
        /// This one control is returned by GetSelectionInterface and is also read for CsvFile,
        /// HeaderRows and RecordCount, so the user's choices in it drive every read here.
        /// </summary>
        private CsvInterface theInterface = new CsvInterface();

        public override int GetRecordCount()
        {
            // The count comes from the control, not from the file this class reads.
            return theInterface.RecordCount;
        }

        public override UcwSourceRecord[] GetRecords(UcwSourceRecord FieldMap)
        {
            string[] Lines = File.ReadAllLines(theInterface.CsvFile);
            // The first line always sets the column count, even when it holds data; an empty file
            // throws on Lines[0].
            string[] Headers = SplitFields(Lines[0]);
            List<UcwSourceRecord> Records = new List<UcwSourceRecord>();

            // Without a header row the names become Column 1, Column 2 and so on, the same names
            // GetColumnIdentifiers offers, so FieldMap entries picked from that list match these
            // keys.
            if (theInterface.HeaderRows == false)
            {
                for (int i = 0; i < Headers.Length; i++)
                {
                    Headers[i] = "Column " + (i + 1);
                }
            }

            int HeaderCounter = 0;
            foreach (string line in Lines)
            {
                // Only the first line is skipped, and only when it is a header row; otherwise it
                // is read as data.
                if (HeaderCounter == 0 && theInterface.HeaderRows == true)
                {
                    HeaderCounter++;
                    continue;
                }
                else
                {
                    Dictionary<string, string> FieldHeaders = new Dictionary<string, string>();

                    // Fields are split on the commas outside double quotes, so a quoted value may
                    // hold a comma; a row with more fields than the first line throws on Headers[i].
                    string[] Fields = SplitFields(line);
                    for (int i = 0; i < Fields.Length; i++)
                    {
                        // Repeated header names make Add throw; a row with fewer fields leaves
                        // later columns out, so a mapped lookup of one throws
                        // KeyNotFoundException.
                        FieldHeaders.Add(Headers[i], Fields[i]);
                    }

                    UcwSourceRecord sr = new UcwSourceRecord();
                    // Each property is set only when FieldMap names a column for it; unmapped
                    // properties keep their defaults.
                    if (!string.IsNullOrWhiteSpace(FieldMap.Forename))
                        sr.Forename = FieldHeaders[FieldMap.Forename];
                    if (!string.IsNullOrWhiteSpace(FieldMap.Surname))
                        sr.Surname = FieldHeaders[FieldMap.Surname];
                    // With no full-name column but both name columns mapped, the full name is
                    // built, so Forename "Jane" and Surname "Doe" give "Jane Doe".
                    if (string.IsNullOrWhiteSpace(FieldMap.Fullname) && !string.IsNullOrWhiteSpace(FieldMap.Surname) && !string.IsNullOrWhiteSpace(FieldMap.Forename))
                    {
                        // concatentate full name...
                        sr.Fullname = sr.Forename + " " + sr.Surname;
                    }
                    else if (FieldMap.Fullname != "")
                    {
                        sr.Fullname = FieldHeaders[FieldMap.Fullname];
                    }
                    if (!string.IsNullOrWhiteSpace(FieldMap.AdLocation))
                        sr.AdLocation = FieldHeaders[FieldMap.AdLocation];
                    if (!string.IsNullOrWhiteSpace(FieldMap.HomeDirectory))
                        sr.HomeDirectory = FieldHeaders[FieldMap.HomeDirectory];
                    if (!string.IsNullOrWhiteSpace(FieldMap.HomeDrive))
                        sr.HomeDrive = FieldHeaders[FieldMap.HomeDrive];
                    if (!string.IsNullOrWhiteSpace(FieldMap.Mail))
                        sr.Mail = FieldHeaders[FieldMap.Mail];
                    if (!string.IsNullOrWhiteSpace(FieldMap.ProfilePath))
                        sr.ProfilePath = FieldHeaders[FieldMap.ProfilePath];
                    if (!string.IsNullOrWhiteSpace(FieldMap.ScriptPath))
                        sr.ScriptPath = FieldHeaders[FieldMap.ScriptPath];
                    if (!string.IsNullOrWhiteSpace(FieldMap.Title))
                        sr.Title = FieldHeaders[FieldMap.Title];
                    Records.Add(sr);

                    // The counter only marks that the first line has passed.
                    HeaderCounter++;
                }
            }

            return Records.ToArray();
        }

        public override string[] GetColumnIdentifiers()
        {
            List<string> Columns = new List<string>();
            string[] Lines = File.ReadAllLines(theInterface.CsvFile);

            // This uses the same naming rule as GetRecords, so the identifiers offered match the
            // dictionary keys used there.
            if (theInterface.HeaderRows == true)
            {
                foreach (string s in SplitFields(Lines[0]))
                {
                    Columns.Add(s);
                }
            }
            else
            {
                string[] Fields = SplitFields(Lines[0]);
                for (int i = 0; i < Fields.Length; i++)
                {
                    Columns.Add("Column " + (i + 1));
                }
            }

            return Columns.ToArray();
        }

        /// <summary>
        /// Splits one line on the commas outside double quotes; the quotes around a value are dropped,
        /// and two quotes inside one stand for a quote, so "Doe, ""JD"" Jane" gives Doe, "JD" Jane.
        /// </summary>
        private static string[] SplitFields(string line)
        {
            List<string> Fields = new List<string>();
            StringBuilder Field = new StringBuilder();
            bool Quoted = false;
            // For a,"b,c" the comma after a ends "a", the quote opens a value, the next comma is
            // kept because it is quoted, and the closing quote toggles back, giving a and b,c.
            for (int i = 0; i < line.Length; i++)
            {
                // A doubled quote inside a quoted value adds one quote and skips the second.
                if (line[i] == '"' && Quoted && i + 1 < line.Length && line[i + 1] == '"')
                {
                    Field.Append('"');
                    i++;
                }
                else if (line[i] == '"')
                {
                    Quoted = !Quoted;
                }
                else if (line[i] == ',' && !Quoted)
                {
                    Fields.Add(Field.ToString());
                    Field.Clear();
                }
                else
                {
                    Field.Append(line[i]);
                }
            }
            // The last field is added after the loop, so an empty line yields one empty field and
            // a trailing comma yields a final empty one.
            Fields.Add(Field.ToString());
            return Fields.ToArray();
        }

        public override bool PerformDataMapping
        {
            // This is always true, and GetRecords relies on the FieldMap it receives.
            get { return true; }
        }

        public override string Name
        {
            get { return "CSV File"; }
        }

        public override UserControl GetSelectionInterface()
        {
            return theInterface;
        }

        public override bool ReadyToAdvance
        {
            get
            {
                // The message appears on every read of this property while no file is set.
                if (string.IsNullOrWhiteSpace(theInterface.CsvFile))
                {
                    MessageBox.Show("You must select a CSV file.");
                }
                return !(string.IsNullOrWhiteSpace(theInterface.CsvFile));
            }
        }
    }
}
