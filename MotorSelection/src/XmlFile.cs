/*
 * Reads and writes objects as XML files through XmlSerializer, turning serializer exceptions into
 * a false result; the streams are closed in finally blocks.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using MotorSelection.ComponentCalculation;
using MotorSelection.Definition.Class;
using MotorSelection.Definition.Enum;

namespace MotorSelection
{
    class XmlFile
    {
        /// <summary>
        /// 使用文件输入流出入参数对象（生序列化）
        /// </summary>
        /// <remarks>
        /// 文件流在使用过后会关闭。
        /// </remarks>
        internal static bool Read(ref object o, StreamReader myReader)
        {
            try
            {
                // o supplies the type to read, so it must be a non-null instance of the expected
                // type; on failure o keeps its old value because the assignment never runs.
                Type mT = o.GetType();
                XmlSerializer m_xs = new XmlSerializer(mT);
                o = m_xs.Deserialize(myReader);
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                myReader.Close();
            }

            return true;
        }
        /// <summary>
        /// 使用文件路径出入参数对象（生序列化）
        /// </summary>
        /// <remarks>
        /// 文件流在使用过后会关闭。
        /// </remarks>
        internal static bool Read(ref object o, string filePath)
        {
            if (!File.Exists(filePath))
                return false;
            // Opened outside any try, so an unreadable existing path throws rather than returning
            // false.
            StreamReader myReader = new StreamReader(filePath);
            return Read(ref o, myReader);
        }
        /// <summary>
        /// 将对象序列化到文件
        /// </summary>
        /// <remarks>
        /// 文件流在使用过后会关闭。
        /// </remarks>
        internal static bool Write(object o, string filePath)
        {
            // Created before the try, so a bad path throws; the file is opened for overwrite
            // first, so a serialization failure can leave it truncated or holding partial output.
            StreamWriter myWriter = new StreamWriter(filePath);
            try
            {
                Type mT = o.GetType();
                XmlSerializer m_xs = new XmlSerializer(mT);
                m_xs.Serialize(myWriter, o);
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                myWriter.Close();
            }

            return true;
        }
    }
}
