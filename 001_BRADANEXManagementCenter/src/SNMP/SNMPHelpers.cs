using System;
using System.Linq;
using System.Globalization;

namespace BRADANEX_Management_Center.SNMP
{
    /// <summary>
    /// Turns the colon-separated hex form of an OID into dotted decimal.
    /// </summary>
    class SNMPHelpers
    {
        /// <summary>
        /// Converts the token format of an OID to a regular OID
        /// </summary>
        /// <param name="tokenStr">Token string from SNMP</param>
        /// <returns>Standard OID</returns>
        public string GetOidFromToken(string tokenStr)
        {
            string retVal = string.Empty;

            string[] tokens = tokenStr.Split(":".ToCharArray());

            foreach (string t in tokens)
            {
                // Each token is read as hex, so "1:A:FF" gives "1.10.255."; the trailing dot is
                // always kept, an empty token throws FormatException, and a null string throws
                // before the loop.
                retVal += int.Parse(t, NumberStyles.HexNumber) + ".";
            }

            return retVal;
        }
    }
}
