/*
 * Holds one condition of a SQL WHERE clause as text; ToString joins field, operator and value with
 * single spaces and leaves NextLink out.
 */
namespace Brarelor.DsTools.DataSource
{
    public class SqlWhereClause
    {
        public string Field { get; set; }
        public string Operator { get; set; }
        public string Value { get; set; }
        public string NextLink { get; set; }

        public override string ToString()
        {
            return Field + " " + Operator + " " + Value;
        }
    }
}
