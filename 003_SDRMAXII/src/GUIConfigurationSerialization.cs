/*
 * Saves and loads GUILocalSettings as XML through XmlSerializer. AttemptLoadGUIConfiguration reads
 * the file if it exists; otherwise it writes a default GUILocalSettings to that path and returns
 * it. Any exception is logged through Global.AddErrorFileText and yields null.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace SDRMAXII
{
    public class GUIConfigurationSerialization
    {
        public void SerializeState(GUILocalSettings obj, string xml_file_name)
        {
            StreamWriter writer;
            // To write to a file, create a StreamWriter object.
            writer = new System.IO.StreamWriter(xml_file_name);
            // Create an instance of the XmlSerializer class;
            // specify the type of object to serialize.
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(obj.GetType());
            serializer.Serialize(writer, obj);
            writer.Close();
        }

        /// <summary>
        /// The passed obj only supplies the runtime type for the serializer, and the returned
        /// object is the newly deserialized instance.
        /// </summary>
        public GUILocalSettings DeSerializeState(GUILocalSettings obj, string xml_file_name)
        {
            FileStream myFileStream = new FileStream(xml_file_name, FileMode.Open,FileAccess.Read);
            // Create an instance of the XmlSerializer class;
            // specify the type of object to be deserialized.
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(obj.GetType());

            obj = (GUILocalSettings)serializer.Deserialize(myFileStream);
            myFileStream.Close();
            return obj;
        }

        public GUILocalSettings AttemptLoadGUIConfiguration(string file_name)
        {
            try
            {
                GUILocalSettings settings;
                if (File.Exists(file_name))
                {
                    settings = new GUILocalSettings();
                    settings = DeSerializeState(settings, file_name);
                    return settings;
                }
                else
                {
                    // The defaults are written to disk so that the next call finds a file, but a
                    // write failure reaches the catch and returns null instead of these defaults.
                    GUILocalSettings settings2 = new GUILocalSettings();
                    SerializeState(settings2, file_name);
                    return settings2;
                }
            }
            catch (Exception ex)
            {
                Global.AddErrorFileText("Config File Load Error: " + ex.Message);
                // Null covers both read failures, such as malformed XML, and write failures, so
                // callers must check for it.
                return null;
            }
        }
    }
}
