/*
 * Supplies default behaviour for record sources, so a concrete source only implements the name,
 * selection control, record count and record retrieval. The map passed to SetFieldMappings is kept
 * and drives every Has flag, and until it is set each flag reads false. Readiness and data mapping
 * default to true. Column identifiers and file extensions default to empty.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Brarelor.DsTools.Ucw
{
    public abstract class UcwDataSource : IUcwDataSource
    {
        /// <summary>
        /// Null until SetFieldMappings runs; GetRecords receives its own map argument and does not
        /// read this field.
        /// </summary>
        private UcwSourceRecord fieldMap;

        public abstract string Name { get; }

        public abstract System.Windows.Forms.UserControl GetSelectionInterface();

        public abstract int GetRecordCount();


        public abstract UcwSourceRecord[] GetRecords(UcwSourceRecord FieldMap);

        public virtual void SetFieldMappings(UcwSourceRecord FieldMap)
        {
            fieldMap = FieldMap;
        }

        public virtual string[] GetColumnIdentifiers()
        {
            return new string[] {};
        }

        private List<string> fileExtensions = new List<string>();

        public virtual bool ReadyToAdvance
        {
            get { return true; }
        }

        public virtual bool PerformDataMapping
        {
            get { return true; }
        }

        public virtual bool HasUsername
        {
            // True only when a map is set and its Username is not null, empty or only whitespace,
            // so a map whose Username is " " reports false.
            get { return fieldMap != null && !string.IsNullOrWhiteSpace(fieldMap.Username); }
        }

        public virtual bool HasPassword
        {
            get { return fieldMap != null && !string.IsNullOrWhiteSpace(fieldMap.Password); }
        }

        public virtual bool HasBaseDn
        {
            // The base DN flag is answered from the map's AdLocation.
            get { return fieldMap != null && !string.IsNullOrWhiteSpace(fieldMap.AdLocation); }
        }

        public virtual bool HasProfilePath
        {
            get { return fieldMap != null && !string.IsNullOrWhiteSpace(fieldMap.ProfilePath); }
        }

        public virtual bool HasScriptPath
        {
            get { return fieldMap != null && !string.IsNullOrWhiteSpace(fieldMap.ScriptPath); }
        }

        public virtual bool HasHomeDir
        {
            get { return fieldMap != null && !string.IsNullOrWhiteSpace(fieldMap.HomeDirectory); }
        }

        public virtual bool HasHomeDrive
        {
            get { return fieldMap != null && !string.IsNullOrWhiteSpace(fieldMap.HomeDrive); }
        }
        public virtual string[] FileExtensions
        {
            // Returns a new array on each call, so callers cannot change the list through it; the
            // array is empty unless an entry is added to the list.
            get { return fileExtensions.ToArray<string>(); }
        }
    }
}
