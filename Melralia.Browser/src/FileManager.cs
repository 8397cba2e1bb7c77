/*
 * Reads, writes and deletes serialized objects as .dzw files whose names come from a FileType plus
 * language, company, group and user strings. Each operation runs through a chain of overloads. The
 * type-only form picks a base folder, the next form appends a file name to that folder, and the
 * last form does the file I/O with BinaryFormatter. Reads turn a missing or unreadable file into
 * null. Writes and deletes rethrow any failure wrapped in a new Exception. Settings files sit in
 * the current directory, and per-user downloaded data sits under ./download/users/.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Melralia.IO;

namespace Melralia.Browser
{
    /// <summary>
    /// Holds no state; every member is static, so calls from any thread share only the file system.
    /// </summary>
    public class FileManager
    {
        #region Read

        /// <summary>
        /// Passes null for language, company, group and user, and string concatenation turns null
        /// into empty text. For example, DataDictionary becomes
        /// ./download/users/DataDictionary..dzw.
        /// </summary>
        public static object Read(FileType type)
        {
            return Read(type, null, null, null, null);
        }

        /// <summary>
        /// The folder must end in a separator because the file name is appended by plain
        /// concatenation. For example, "C:/data" with Version gives "C:/dataVersion.dzw".
        /// </summary>
        public static object Read(FileType type, string path)
        {
            return Read(type, null, null, null, null, path);
        }

        /// <summary>
        /// Picks the base folder. The three settings types use "./", and the seven data types use
        /// "./download/users/". An unlisted type returns null without touching the disk.
        /// </summary>
        public static object Read(FileType type, string language, string company, string group, string user)
        {
            switch (type)
            {
                case FileType.NeoUser:
                    return Read(type, language, company, group, user, "./");
                case FileType.ClientConfig:
                    return Read(type, language, company, group, user, "./");
                case FileType.ClientConfigObj:
                    return Read(type, language, company, group, user, "./");
                case FileType.DataDictionary:
                    return Read(type, language, company, group, user, "./download/users/");
                case FileType.MessageDictionary:
                    return Read(type, language, company, group, user, "./download/users/");
                case FileType.Object:
                    return Read(type, language, company, group, user, "./download/users/");
                case FileType.EMenu:
                    return Read(type, language, company, group, user, "./download/users/");
                case FileType.GMenu:
                    return Read(type, language, company, group, user, "./download/users/");
                case FileType.Version:
                    return Read(type, language, company, group, user, "./download/users/");
                case FileType.Format:
                    return Read(type, language, company, group, user, "./download/users/");
                default:
                    return null;
            }
        }

        /// <summary>
        /// Builds the file name. EMenu and GMenu produce the same name, so both share one file per
        /// company, group and user. For example, company "A", group "G" and user "U" give path +
        /// "Menu.A.G.U.dzw". An unlisted type passes path unchanged to Read(path).
        /// </summary>
        public static object Read(FileType type, string language, string company, string group, string user, string path)
        {
            switch (type)
            {
                case FileType.NeoUser://네오헬프 사용자 파일
                    path += "NeoUser.dzw";
                    break;
                case FileType.ClientConfig://전역 설정 파일
                    path += "Config.dzw";
                    break;
                case FileType.ClientConfigObj://전역 설정 파일
                    path += "ConfigClient.dzw";
                    break;
                case FileType.DataDictionary://데이터 사전 파일
                    path = path + "DataDictionary." + language + ".dzw";
                    break;
                case FileType.MessageDictionary://메세지 사전 파일
                    path = path + "MessageDictionary." + language + ".dzw";
                    break;
                case FileType.Object://객체 데이터 파일
                    path = path + "Object." + language + ".dzw";
                    break;
                case FileType.EMenu://기업메뉴 파일
                    path = path + "Menu." + company + "." + group + "." + user + ".dzw";
                    break;
                case FileType.GMenu://그룹메뉴 파일
                    path = path + "Menu." + company + "." + group + "." + user + ".dzw";
                    break;
                case FileType.Version://버전 파일
                    path = path + "Version.dzw";
                    break;
                case FileType.Format:
                    path = path + "Format." + company + ".dzw";
                    break;
            }

            return Read(path);
        }
        /// <summary>
        /// Deserializes one object graph from the file. A missing file returns null, and any
        /// exception while opening or deserializing is caught and also yields null, so callers
        /// cannot tell a missing file from an unreadable one.
        /// </summary>
        public static object Read(string filePath)
        {
            FileStream fileStream = null;
            BinaryFormatter formatter = new BinaryFormatter();
            // The binder, built from this class's assembly, decides which types the formatter may
            // resolve during deserialization.
            formatter.Binder = new AllowedTypesBinder(typeof(FileManager).Assembly);

            try
            {
                if (File.Exists(filePath))
                {
                    // FileShare.Read lets other readers open the file at the same time but blocks
                    // writers until the finally block closes the stream.
                    fileStream = File.Open(filePath, FileMode.Open, FileAccess.Read, FileShare.Read);
                    return formatter.Deserialize(fileStream);
                }
                else
                {
                    return null;
                }
            }
            catch
            {
                return null;
            }
            finally
            {
                // The finally block runs after the return value is computed, so the stream is
                // closed on success as well as on failure.
                if (fileStream != null)
                    fileStream.Close();
            }
        }
        #endregion

        #region Write
        //사용자 폴더에 쓸시 System이 관리자 권한이 필요한 폴더에 대한 Read만 가능
        //이 때문에 현재 디렉토리에 씀
        public static void Write(FileType type, object saveObject)
        {
            // Mirrors Read: the name parts are null and become empty text in the built file name.
            Write(type, saveObject, null, null, null, null);
        }

        public static void Write(FileType type, object saveObject, string path)
        {
            Write(type, saveObject, null, null, null, null, path);
        }

        /// <summary>
        /// Uses the same folder choice as Read. An unlisted type writes nothing.
        /// </summary>
        public static void Write(FileType type, object saveObject, string language, string company, string group, string user)
        {
            switch (type)
            {
                case FileType.NeoUser:
                    Write(type, saveObject, language, company, group, user, "./");
                    break;
                case FileType.ClientConfig:
                    Write(type, saveObject, language, company, group, user, "./");
                    break;
                case FileType.ClientConfigObj:
                    Write(type, saveObject, language, company, group, user, "./");
                    break;
                case FileType.DataDictionary:
                    Write(type, saveObject, language, company, group, user, "./download/users/");
                    break;
                case FileType.MessageDictionary:
                    Write(type, saveObject, language, company, group, user, "./download/users/");
                    break;
                case FileType.Object:
                    Write(type, saveObject, language, company, group, user, "./download/users/");
                    break;
                case FileType.EMenu:
                    Write(type, saveObject, language, company, group, user, "./download/users/");
                    break;
                case FileType.GMenu:
                    Write(type, saveObject, language, company, group, user, "./download/users/");
                    break;
                case FileType.Version:
                    Write(type, saveObject, language, company, group, user, "./download/users/");
                    break;
                case FileType.Format:
                    Write(type, saveObject, language, company, group, user, "./download/users/");
                    break;
            }
        }

        /// <summary>
        /// The naming rules must stay identical to the matching Read overload, or a written object
        /// will not be found again. An unlisted type serializes saveObject to path itself.
        /// </summary>
        public static void Write(FileType type, object saveObject, string language, string company, string group, string user, string path)
        {
            switch (type)
            {
                case FileType.NeoUser://네오헬프 사용자 파일
                    path += "NeoUser.dzw";
                    break;
                case FileType.ClientConfig://전역 설정 파일
                    path += "Config.dzw";
                    break;
                case FileType.ClientConfigObj://전역 설정 파일
                    path += "ConfigClient.dzw";
                    break;
                case FileType.DataDictionary://데이터 사전 파일
                    path = path + "DataDictionary." + language + ".dzw";
                    break;
                case FileType.MessageDictionary://메세지 사전 파일
                    path = path + "MessageDictionary." + language + ".dzw";
                    break;
                case FileType.Object://객체 데이터 파일
                    path = path + "Object." + language + ".dzw";
                    break;
                case FileType.EMenu://기업메뉴 파일
                    path = path + "Menu." + company + "." + group + "." + user + ".dzw";
                    break;
                case FileType.GMenu://그룹메뉴 파일
                    path = path + "Menu." + company + "." + group + "." + user + ".dzw";
                    break; ;
                case FileType.Version://버전 파일
                    path += "Version.dzw";
                    break;
                case FileType.Format://Format 파일
                    path = path + "Format." + company + ".dzw";
                    break;
            }
            Write(saveObject, path);
        }

        /// <summary>
        /// The target folder must already exist, because File.Open with Create does not create
        /// directories. Any failure surfaces as a wrapped Exception.
        /// </summary>
        public static void Write(object objData, string filePath)
        {
            FileStream fileStream = null;
            BinaryFormatter formatter = new BinaryFormatter();

            try
            {
                if (File.Exists(filePath))
                {
                    // When the file already exists, the object is serialized to a ".tmp" sibling
                    // first. If serialization fails, the old file is left intact and the temp file
                    // remains.
                    string tempPath = filePath + ".tmp";
                    fileStream = File.Open(tempPath, FileMode.Create);
                    formatter.Serialize(fileStream, objData);
                    // The temp stream must be closed before the delete and move, because an open
                    // file cannot be moved. Nulling the field keeps the finally block from closing
                    // it again.
                    fileStream.Close();
                    fileStream = null;
                    File.Delete(filePath);
                    File.Move(tempPath, filePath);
                }
                else
                {
                    // A new file is written in place, so a failure part-way can leave a partial
                    // file behind.
                    fileStream = File.Open(filePath, FileMode.Create);
                    formatter.Serialize(fileStream, objData);

                }
            }
            catch (Exception ex)
            {
                // Rethrown as a plain Exception with the same message. Callers must inspect
                // InnerException to learn the specific failure.
                throw new Exception(ex.Message, ex);
            }
            finally
            {
                if (fileStream != null)
                    fileStream.Close();
            }
        }
        #endregion

        #region Delete
        /// <summary>
        /// Only the three settings types map to "./". Any other type returns without deleting
        /// anything.
        /// </summary>
        public static void Delete(FileType type)
        {
            try
            {
                switch (type)
                {
                    case FileType.NeoUser:
                        Delete(type, "./");
                        break;
                    case FileType.ClientConfig:
                        Delete(type, "./");
                        break;
                    case FileType.ClientConfigObj:
                        Delete(type, "./");
                        break;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Appends the file name for the settings types. Any other type deletes the path string
        /// exactly as given.
        /// </summary>
        public static void Delete(FileType type, string path)
        {
            try
            {
                switch (type)
                {
                    case FileType.NeoUser://네오헬프 사용자 파일
                        path += "NeoUser.dzw";
                        break;
                    case FileType.ClientConfig://전역 설정 파일
                        path += "Config.dzw";
                        break;
                    case FileType.ClientConfigObj://전역 설정 파일
                        path += "ConfigClient.dzw";
                        break;
                }
                Delete(path);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// File.Delete does not throw for a file that does not exist, so deleting a missing file is
        /// not an error.
        /// </summary>
        public static void Delete(string path)
        {
            try
            {
                File.Delete(path);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }
        #endregion
    }
}
