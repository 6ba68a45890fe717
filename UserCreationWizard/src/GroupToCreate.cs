/*
 * Pairs a group name with the directory entry where that group is placed.
 */
using System.DirectoryServices;
namespace Brarelor.DsTools
{
    public class GroupToCreate
    {
        public string GroupName
        {
            get;
            set;
        }

        public DirectoryEntry ADLocation
        {
            get;
            set;
        }
    }
}
