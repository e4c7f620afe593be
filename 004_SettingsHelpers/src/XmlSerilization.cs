/*
 * Saves an object as XML and reads it back. A file that is missing or can't be read gives a new
 * object, so callers can read its fields at once.
 */
using System.IO;
using System.Xml.Serialization;
using Settings.Abstraction;

namespace Settings.Helpers
{
    public class XmlSerilization<T> : ISerialization<T> where T : new()
    {
        public T Deserialize(string path)
        {
            try
            {
                using (var stream = File.OpenRead(path))
                {
                    return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
                }
            }
            catch (System.Exception)
            {
                return new T();
            }
        }

        public void Serialize(T obj, string path)
        {
            using (var stream = File.Create(path))
            {
                new XmlSerializer(typeof(T)).Serialize(stream, obj);
            }
        }
    }
}
