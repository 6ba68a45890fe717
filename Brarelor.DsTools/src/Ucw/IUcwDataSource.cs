/*
 * Declares what is needed from any source of user records: a name and file extensions, a control
 * for choosing the input, a record count, and records built from a field map. It also declares
 * flags for which fields the map supplies and whether to move on.
 */
using System.Windows.Forms;

namespace Brarelor.DsTools.Ucw
{
    public interface IUcwDataSource
    {
        string Name
        {
            get;
        }

        System.Windows.Forms.UserControl GetSelectionInterface();
        int GetRecordCount();
        void SetFieldMappings(UcwSourceRecord FieldMap);
        string[] FileExtensions
        {
            get;
        }
        bool PerformDataMapping
        {
            get;
        }

        UcwSourceRecord[] GetRecords(UcwSourceRecord FieldMap);

        bool HasUsername { get; }
        bool HasPassword { get; }
        bool HasBaseDn { get; }
        bool HasProfilePath { get; }
        bool HasScriptPath { get; }
        bool HasHomeDir { get; }
        bool HasHomeDrive { get; }
        bool ReadyToAdvance { get; }
        string[] GetColumnIdentifiers();
    }
}
