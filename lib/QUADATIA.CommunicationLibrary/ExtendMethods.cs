/*
 * Saves an object of type T to an XML file with XmlSerializer and loads it back, the pair
 * SdkSerialPort2 uses for its port configuration. Each method closes its stream in a finally
 * block, so the file is released even when serialization throws.
 */
using System.IO;
using System.Xml.Serialization;
using System.IO.Ports;

namespace QUADATIA.CommunicationLibrary
{
    public class ExtendMethods
    {
        /// <summary>
        /// 序列化方法
        /// </summary>
        /// <typeparam name="T">序列化类型</typeparam>
        /// <param name="items">序列化数据</param>
        /// <param name="path">序列化路径</param>
        /// <remarks>序列化方法 </remarks>
        public static void Serial<T>(T items, string path)
        {
            XmlSerializer s = new XmlSerializer(typeof(T));
            // A StreamWriter on a path creates the file or truncates an existing one, so each save
            // replaces the whole earlier content.
            TextWriter w = new StreamWriter(path);
            try
            {
                s.Serialize(w, items);
            }
            finally
            {
                w.Close();
            }
        }
        /// <summary>
        /// 序列化方法
        /// </summary>
        /// <typeparam name="T">反序列化类型</typeparam>
        /// <param name="path">反序列化路径</param>
        /// <returns>反序列化结果</returns>
        /// <remarks>序列化方法 </remarks>
        public static T Deserial<T>(string path)
        {
            // A missing file yields default(T), which is null for a reference type, instead of an
            // exception, so callers must handle that result.
            if (!File.Exists(path))
                return default(T);

            XmlSerializer s = new XmlSerializer(typeof(T));
            FileStream w = new FileStream(path, FileMode.Open);
            try
            {
                return (T)s.Deserialize(w);
            }
            finally
            {
                w.Close();
            }
        }
    }
}
