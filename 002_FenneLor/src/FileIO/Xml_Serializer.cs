/*
 * Writes an object to one XML file and reads it back with XmlSerializer. The path is fixed in the
 * constructor, and each call opens and closes its own stream.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace FenneLor.FileIO
{
	/// <summary>
	/// Dies Klasse dient dazu Objekte in eine XML-Datei zu serialisieren und aus ihr zu lesen.
	/// </summary>
	internal class Xml_Serializer
	{
		#region Variablen
		private XmlSerializer xmlSer;
		private FileStream fileStream;
		private string fileName;		
		#endregion

		#region Konstruktor

		public Xml_Serializer(string fileName)
		{			
			this.fileName = fileName;
		}

		#endregion

		#region Funktionen
		public void SerializeObject(object obj)
		{			
			// The serializer is built from the runtime type, so a derived object is written with
			// its own members; obj must not be null.
			xmlSer = new XmlSerializer(obj.GetType());
			// FileMode.Create overwrites an existing file.
			using (fileStream = new FileStream(this.fileName, FileMode.Create))
				xmlSer.Serialize(fileStream, obj);
		}


		public object DeserializeObject(Type type)
		{
			object ret;

			try
			{				
				xmlSer = new XmlSerializer(type);
				using (fileStream = new FileStream(this.fileName, FileMode.Open))
					ret = xmlSer.Deserialize(fileStream);
			}
			catch (Exception ex)
			{
				// Any failure, such as a missing file or XML that does not match type, reaches the
				// caller as a plain Exception carrying only the original message.
				throw new Exception(ex.Message);
			}

			return ret;			
		}
		#endregion
	}
}
