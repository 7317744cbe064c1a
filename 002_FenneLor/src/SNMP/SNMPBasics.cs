/*
 * Gives derived classes SNMP read and write helpers over one agent built from an IP address and
 * read and write community strings. Each helper makes a new SNMPObject from its OID string on each
 * call and passes the request to that shared agent. The result comes back as a string, a Hashtable
 * from a walk or multi-get, or a raw syntax value.
 */
using System.Collections;
using System.Windows.Forms;
using SNMPDll;



namespace FenneLor.SNMP
{
    internal  class SNMPBasics:SNMPHelpers
    {


        #region Variables and constants


        private SNMPDll.SNMPAgent snmpAgent;


        #endregion



        #region Class constructor


        public SNMPBasics(string ip, string readCommunity, string writeCommunity, string mibPath)
            : base()
            {
                // The agent is created once here and reused by every helper below, so one instance
                // always addresses the same IP and communities.
                snmpAgent  = new SNMPDll.SNMPAgent(ip, readCommunity, writeCommunity); ;
            }


        #endregion



        #region Get and set functions for SNMP GET and SET operations


        protected string GetSimpleSNMPValue(string oid)
        {

            SNMPDll.SNMPObject obj = new SNMPDll.SNMPObject(oid);
            return obj.getSimpleValue(this.snmpAgent).ToString();

        }

        protected void SetIntValue(string oid, int val)
        {

            SNMPDll.SNMPObject obj = new SNMPDll.SNMPObject(oid);
            this.snmpAgent.setValue(obj, SNMPDll.SNMPOIDType.Integer, val);

        }


       /// <summary>
       /// GetTable performs an snmpwalk on a given oid and stores these values in a hashtable.
       /// </summary>
       /// <param name="oid"></param>
       /// <returns></returns>
        protected Hashtable GetTable(string oid)
        {

            SNMPObject obj = new SNMPObject(oid);
            return obj.getValue(this.snmpAgent);


        }



        protected Hashtable GetMultiVals(string[] oids)
        {

            // Builds one SNMPObject per OID in input order and sends them all in a single
            // getValues call; an empty oids array passes an empty array on.
            SNMPObject[] objs = new SNMPObject[oids.Length];
            for(int i=0;i<objs.Length;i++)
            {
                objs[i] = new SNMPObject(oids[i]);
            }


            return this.snmpAgent.getValues(objs);


        }

        protected object getSNMPSyntaxString(string oid)
        {
            SNMPObject obj = new SNMPObject(oid);
            return obj.getSNMPSyntaxValue(this.snmpAgent);
        }


        #endregion


    }
}
