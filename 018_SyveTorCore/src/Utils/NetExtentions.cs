/*
 * Deep copy helper: writes an object into memory with BinaryFormatter and reads a new object graph
 * back.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace SyveTor.Core.Utils
{
    public static class NetExtentions
    {
        /// <summary>
        /// Every type in the object graph must be marked serializable, or Serialize throws
        /// SerializationException.
        /// </summary>
        public static T CloneObjectSerializable<T>(this T obj) where T : class
        {

            MemoryStream memStream = new MemoryStream();
            BinaryFormatter binaryFormatter = new BinaryFormatter();
            binaryFormatter.Serialize(memStream, obj);
            memStream.Position = 0;
            object outObject = binaryFormatter.Deserialize(memStream);
            memStream.Close();
            return (T)outObject;
        }
    }
}
