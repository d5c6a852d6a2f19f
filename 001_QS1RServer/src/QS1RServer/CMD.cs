using System;
using System.Globalization;

namespace QS1RServer
{
    /// <summary>
    /// One parsed command line, "r:name[value]" or "w:name[value]".
    /// </summary>
    public class CMD
    {
        /// <summary>
        /// "R" or "W"; empty for a line that is not a command.
        /// </summary>
        public string RW = "";
        /// <summary>
        /// The command name, lower case.
        /// </summary>
        public string cmd = "";
        /// <summary>
        /// The text between '[' and the last ']', lower case.
        /// </summary>
        public string svalue = "";
        /// <summary>
        /// svalue as a number (invariant culture), 0 when it is none.
        /// </summary>
        public float fvalue = 0;
        /// <summary>
        /// svalue as an integer, or the rounded fvalue; 0 when it is neither.
        /// </summary>
        public int ivalue = 0;

        public static CMD ProcessCMD(string s)
        {
            CMD c = new CMD();

            // Console.ReadLine gives null at the end of the input
            if (s == null)
                return c;

            s = s.Trim();
            int colon = s.IndexOf(':');
            if (colon < 0)
                return c;

            c.RW = s.Substring(0, colon).Trim().ToUpperInvariant();

            int open = s.IndexOf('[', colon);
            if (open < 0)
            {
                c.cmd = s.Substring(colon + 1).Trim().ToLowerInvariant();
                return c;
            }
            c.cmd = s.Substring(colon + 1, open - colon - 1).Trim().ToLowerInvariant();

            int close = s.LastIndexOf(']');
            if (close < open)
                close = s.Length;
            c.svalue = s.Substring(open + 1, close - open - 1).Trim().ToLowerInvariant();

            if (!float.TryParse(c.svalue, NumberStyles.Float, CultureInfo.InvariantCulture, out c.fvalue))
                c.fvalue = 0;
            if (!int.TryParse(c.svalue, NumberStyles.Integer, CultureInfo.InvariantCulture, out c.ivalue))
                c.ivalue = (int)Math.Round(c.fvalue);

            return c;
        }
    }
}
