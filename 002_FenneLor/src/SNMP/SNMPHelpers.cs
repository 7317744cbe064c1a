using System;

namespace FenneLor.SNMP
{
    class SNMPHelpers
    {
        /// <summary>
        /// This method creates a decimal oid for the given
        /// token 
        /// 
        /// values has a looks like this: 53:71:6D:69:6E:69:73:74:72:61:74:6F:72
        /// </summary>
        /// <param name="tokenStr"></param>
        /// <returns></returns>
        public string GetOidFromToken(string tokenStr)
        {
            string oid = string.Empty;
            // Input like "53:71:6D" gives "83.113.109." with one decimal value per hex pair and a
            // trailing dot. A pair that is not hex makes int.Parse throw.
            string[] hexArr = tokenStr.Split(":".ToCharArray());

            foreach (string token in hexArr)
            {
                oid += int.Parse(token, System.Globalization.NumberStyles.HexNumber) + ".";
            }

            //return the new oid:
            return oid;
        }
    }
}
