/*
 * Wraps one SNMPDll agent bound to an address and read/write communities. Subclasses get protected
 * helpers for single gets, integer sets, subtree tables and multi-OID gets. Each helper builds
 * SNMPObject instances from OID strings.
 */
using SNMPDll;
using System.Collections;

namespace BRADANEX_Management_Center.SNMP
{
    class SNMPBasics : SNMPHelpers
    {
        private SNMPDll.SNMPAgent snmpAgent;

        public SNMPBasics(string ip, string readCommunity, string writeCommunity, string mibPath)
        {
            // Every helper below sends its request through this single agent.
            snmpAgent = new SNMPDll.SNMPAgent(ip, readCommunity, writeCommunity);
        }

        //needs paramter oid
        protected string GetSimpleSNMPValue(string oid)
        {
            SNMPDll.SNMPObject oidStatus = new SNMPDll.SNMPObject(oid);

            // The result is returned as its ToString text, so callers must parse numbers
            // themselves.
            return oidStatus.getSimpleValue(snmpAgent).ToString();
        }

        protected void SetIntValue(string oid, int val)
        {
            SNMPObject oidStatus = new SNMPObject(oid);
            snmpAgent.setValue(oidStatus, SNMPOIDType.Integer, val);
        }

        protected Hashtable GetTable(string oid)
        {
            SNMPDll.SNMPObject oidTable = new SNMPDll.SNMPObject(oid);
            
            // The Hashtable comes straight from the library, holding whatever entries the agent
            // returns for this OID.
            return oidTable.getValue(snmpAgent);
        }

        protected Hashtable GetMultiVals(string[] oids)
        {
            SNMPDll.SNMPObject[] objects = new SNMPObject[oids.Length];
            for (int i = 0; i < objects.Length; i++)
            {
                objects[i] = new SNMPObject(oids[i]);
            }
            
            // All OIDs go to the agent in one call, in the same order as the input array.
            return snmpAgent.getValues(objects);
        }


    }
}
