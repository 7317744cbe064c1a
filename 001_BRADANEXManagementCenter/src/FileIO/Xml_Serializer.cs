/*
 * Writes an object to a file as XML and reads it back, building an XmlSerializer for the object's
 * runtime type on write and for the caller's type on read. The constructor sets the one file name
 * both calls share, so a read should ask for the type that was written there.
 */
using System;

using System.Xml.Serialization;
using System.IO;

namespace BRADANEX_Management_Center.FileIO
{
    class Xml_Serializer
    {
        private XmlSerializer xmlSer;
        private FileStream fileStream;
        private string fileName;

        public Xml_Serializer(string fileName)
        {
            this.fileName = fileName;
        }


        public void SerializeObject(object obj)
        {
            xmlSer = new XmlSerializer(obj.GetType());
            // FileMode.Create replaces any existing file, so each save overwrites the earlier
            // contents.
            fileStream = new FileStream(fileName, FileMode.Create);
            xmlSer.Serialize(fileStream, obj);
            fileStream.Close();
        }

        public object DeserializeObject(Type type)
        {
            object obj;

            try
            {
                xmlSer = new XmlSerializer(type);
                fileStream = new FileStream(fileName, FileMode.Open);
                obj = xmlSer.Deserialize(fileStream);
                fileStream.Close();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return obj;
        }
    }
}
