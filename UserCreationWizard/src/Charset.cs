using System.Collections.Generic;

namespace Brarelor.DsTools
{
    /// <summary>
    /// The character strings that a generated password draws from, one string per position in turn.
    /// </summary>
    public class Charset
    {
        public List<string> charset = new List<string>();
    }
}
