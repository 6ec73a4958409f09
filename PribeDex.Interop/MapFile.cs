/*
 * Stores plug-in objects as XML files through XmlSerializer, reporting failure as a null or false
 * result instead of an exception.
 */
using System.IO;
using System.Xml.Serialization;

namespace PribeDex.Interop
{
    /// <summary>Reads and writes the plug-in's small XML files (maps, settings).</summary>
    internal static class MapFile
    {
        public static T Load<T>(string path) where T : class
        {
            try
            {
                using (var stream = File.OpenRead(path))
                    return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
            }
            catch
            {
                // Any failure, such as a missing file, bad XML or another root type, gives null.
                return null;
            }
        }

        public static bool Save<T>(string path, T value)
        {
            try
            {
                string dir = Path.GetDirectoryName(path);
                // Creates missing folders; a bare file name has no folder part to create.
                if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
                // StreamWriter replaces any existing file.
                using (var writer = new StreamWriter(path))
                    new XmlSerializer(typeof(T)).Serialize(writer, value);
                return true;
            }
            catch
            {
                // Any failure, including access or serialization errors, gives false.
                return false;
            }
        }
    }
}
