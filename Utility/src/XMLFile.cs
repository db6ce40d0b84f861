/*
 * Loads and saves objects as XML through XmlSerializer, either as plain files or as entries in a
 * zip archive handled by Ionic.Zip. Each reader takes the object by ref and builds the serializer
 * from its runtime type, so the caller passes an instance of the target type, which is then
 * replaced by the deserialized one. Each method returns true on success and false when an
 * exception is caught inside its try block.
 */
using System.Xml.Serialization;
using System.IO;
using System;
using Ionic.Zip;

namespace Utility
{
    /// <summary>
    /// XMLファイル読み書きクラス
    /// </summary>
    public class XMLFile
    {
        /// <summary>
        /// XMLファイルを読み込む
        /// </summary>
        /// <param name="o">データを読みこむ構造体参照渡し</param>
        /// <param name="myReader">XMLファイルのリーダー</param>
        /// <returns></returns>
        public static bool Read( ref object o, StreamReader myReader)
        {
            try
            {
                Type type = o.GetType();
                XmlSerializer serializer = new XmlSerializer(type);
                o = serializer.Deserialize(myReader);
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
            finally
            {
                myReader.Close();
            }
        }
        /// <summary>
        /// Reads the named entry from a zip archive; the archive is disposed on every path.
        /// </summary>
        public static bool ReadZips(ref object o , string filePath,string fileName)
        {
            
         // create a ZipFile that represents a zip file

            ZipFile zip = null;
            try
            {
                zip = new ZipFile(filePath);
                Stream xmlStream = new MemoryStream();
                Type type = o.GetType();
                XmlSerializer serializer = new XmlSerializer(type);
                // now, extract a file into a stream.
                zip[fileName].Extract(xmlStream);
                // Rewinding is needed because extraction leaves the stream positioned at its end,
                // where the reader would find no XML.
                xmlStream.Seek(0, SeekOrigin.Begin);
                StreamReader myReader = new StreamReader(xmlStream);
                o = serializer.Deserialize(myReader);
                myReader.Close();
               
                return true;
            }
         
            catch (System.Exception)
            {
           
                return false;
            }
            finally
            {
                if (zip != null) zip.Dispose();
            }
        }
        /// <summary>
        /// Tries the archive entry pGroup.xml first and, if opening the archive or extracting
        /// fails, reads filePath as a plain XML file instead. The zip can be disposed before
        /// deserializing because the entry has already been copied into the memory stream.
        /// </summary>
        public static bool ReadZip(ref object o, string filePath)
        {
            StreamReader myReader;
            ZipFile zip = null;
            try
            {
                // create a ZipFile that represents a zip file

                zip = new ZipFile(filePath);
                Stream xmlStream = new MemoryStream();
                // now, extract a file into a stream.
                zip["pGroup.xml"].Extract(xmlStream);
                xmlStream.Seek(0, SeekOrigin.Begin);
            myReader= new StreamReader(xmlStream);
            
            }
            catch
            {
                // If this fallback open throws as well, the exception leaves the method instead of
                // producing false.
                myReader = new StreamReader( filePath);
            }
            finally
            {
                if (zip != null) zip.Dispose();
            }
            try
            {
                Type type = o.GetType();
                XmlSerializer serializer = new XmlSerializer(type);
                o = serializer.Deserialize(myReader);
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
            finally
            {
                myReader.Close();
            }
        }
        /// <summary>
        /// Returns false without touching o when the file does not exist; otherwise the opened
        /// reader is handed to Read, which closes it.
        /// </summary>
        public static bool Read( ref object o , string filePath)
        {
            if (! File.Exists(filePath))
                return false;
            else
                return Read(ref o, new StreamReader(filePath));
        }


        /// <summary>
        /// XMLファイルに書き込む
        /// </summary>
        /// <param name="o">書き込む構造体オブジェクト</param>
        /// <param name="FilePath">XMLファイル名</param>
        /// <returns></returns>
        public static bool Write(object o, string FilePath)
        {
            StreamWriter myXmlWriter = new StreamWriter(FilePath);

            try
            {
                Type type = o.GetType();
                XmlSerializer serializer = new XmlSerializer(type);
                serializer.Serialize(myXmlWriter, o);
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
            finally
            {
                // Closing the writer in finally flushes whatever was serialized, on success or
                // failure.
                myXmlWriter.Close();
            }
        }
        /// <summary>
        /// Opens the archive at FilePath, adds the serialized object as an entry named filename,
        /// and saves the archive back to FilePath.
        /// </summary>
        public static bool WriteZip(object o, string FilePath,string filename)
        {
            Stream xmlStream = new MemoryStream();
            ZipFile zip = new ZipFile(FilePath);
            try
            {
               
                Type type = o.GetType();
                XmlSerializer serializer = new XmlSerializer(type);
                // The stream is rewound after serializing, so the entry is read from its start.
                serializer.Serialize(xmlStream, o);
                // The stream is read by the zip during Save, so it must stay open until then; only
                // the zip is disposed in finally.
                xmlStream.Seek(0, SeekOrigin.Begin);
                zip.AddEntry(filename, xmlStream);
                zip.Save();
                

                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
            finally
            {
                zip.Dispose();
            }
        }
    }
}
