// Stand-in for the outside SNMP library SNMPDll: one object identifier, read through an SNMPAgent.
using System.Collections;

namespace SNMPDll
{
    public class SNMPObject
    {
        private string _oid;

        public SNMPObject(string oid)
        {
            _oid = oid;
        }

        internal string Oid
        {
            get { return _oid; }
        }

        public object getSimpleValue(SNMPAgent agent)
        {
            return ((Hashtable)agent.getValues(new SNMPObject[] { this })[1])["value"];
        }

        /// <summary>
        /// Walks the subtree below this object.
        /// </summary>
        public Hashtable getValue(SNMPAgent agent)
        {
            return agent.Walk(_oid);
        }

        /// <summary>
        /// The SNMP syntax of the value, e.g. "INTEGER" or "STRING".
        /// </summary>
        public object getSNMPSyntaxValue(SNMPAgent agent)
        {
            return agent.Syntax(_oid);
        }
    }
}
