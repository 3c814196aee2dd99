using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;

// ReSharper disable once CheckNamespace
namespace Torritix.Obviria.FrameworkCore.Serialization
{
    internal static class Json
    {
        /// <summary>
        /// Serializes an object to its json representation through its data contract.
        /// </summary>
        /// <typeparam name="T">Type of the object.</typeparam>
        /// <param name="value">The object to serialize.</param>
        /// <returns>The json string.</returns>
        public static string SerializeJSON<T>(T value)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                new DataContractJsonSerializer(typeof(T)).WriteObject(stream, value);
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }
    }
}
