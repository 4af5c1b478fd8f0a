/*
 * Static wrappers over System.IO for files, folders, backslash-based path strings and MD5
 * checksums of file content. Deletion clears the read-only attribute first, so Delete, DeleteFiles
 * and DeleteFolder also remove read-only files. The Write overloads that take complete content
 * replace a file by deleting it and creating it anew. Text is encoded through fresh UTF8Encoding
 * instances, which write no byte order mark.
 */
using System;
using System.Text;
using System.IO;

namespace ELLEDEX.Framework.Utils
{
    public class IOOperations
    {
        public static bool FileExists(String FileName)
        {
            return File.Exists(FileName);
        }

        /// <summary>
        /// A missing file yields true, the same answer as for a read-only file.
        /// </summary>
        public static bool FileIsReadOnly(String FileName)
        {
            if (!FileExists(FileName))
                return true;

            return ((File.GetAttributes(FileName) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly);
        }

        /// <summary>
        /// A missing file is a no-op. The read-only bit is cleared first because File.Delete
        /// refuses read-only files.
        /// </summary>
        public static void Delete(string FileName)
        {
            if (!File.Exists(FileName))
                return;
            try
            {
                MakeReadWrite(FileName);
                File.Delete(FileName);
            }
            catch (Exception x)
            {
                throw x;
            }
        }

        /// <summary>
        /// Directory.GetFiles searches only the top folder for SearchPatern. The first file that
        /// fails to delete stops the loop and leaves the remaining files in place.
        /// </summary>
        public static void DeleteFiles(string Path, string SearchPatern)
        {
            try
            {
                foreach (String f in Directory.GetFiles(Path, SearchPatern))
                {
                    Delete(f);
                }
            }
            catch (Exception x)
            {
                throw x;
            }
        }

        /// <summary>
        /// Sets only the ReadOnly bit and keeps the other attributes. A missing file throws a plain
        /// Exception.
        /// </summary>
        public static void MakeReadOnly(string FileName)
        {
            if (!File.Exists(FileName))
                throw new Exception("File not found");
            FileInfo f = new FileInfo(FileName);
            f.Attributes = f.Attributes | FileAttributes.ReadOnly;
        }

        public static void MakeReadWrite(string FileName)
        {
            if (!File.Exists(FileName))
                throw new Exception("File not found");
            FileInfo f = new FileInfo(FileName);
            // Clears only the ReadOnly bit through & ~, leaving the other attributes as they were.
            f.Attributes = f.Attributes & ~FileAttributes.ReadOnly;
        }

        /// <summary>
        /// Sizes a buffer to the file length and decodes it as UTF-8. Convert.ToInt32 throws
        /// OverflowException for files longer than int.MaxValue bytes. A byte order mark at the
        /// start of the file stays in the string as U+FEFF.
        /// </summary>
        public static string Read(string FileName)
        {
            string buf = string.Empty;

            if (!File.Exists(FileName))
            {
                throw new Exception("File not found");
            }

            FileStream f = null;
            try
            {
                f = File.OpenRead(FileName);
                if (f == null)
                {
                    throw new Exception("File was not readed");
                }

                Byte[] b = new Byte[f.Length];
                f.Read(b, 0, Convert.ToInt32(f.Length));
                buf = new UTF8Encoding().GetString(b);
            }
            catch (Exception x)
            {
                throw x;
            }
            finally
            {
                if (f != null)
                    f.Dispose();
            }
            return buf;
        }

        public static void Write(string FileName, string FileContent)
        {
            // Deleting first also clears a read-only attribute, so the file can be recreated even
            // when it was read-only, and no old content longer than the new content is left
            // behind.
            Delete(FileName);

            FileStream f = null;
            try
            {
                f = File.Create(FileName);
                if (f == null)
                {
                    throw new Exception("File not created");
                }

                Byte[] b = new UTF8Encoding().GetBytes(FileContent);
                f.Write(b, 0, b.Length);
            }
            catch (Exception x)
            {
                throw x;
            }
            finally
            {
                if (f != null)
                    f.Dispose();
            }
        }

        /// <summary>
        /// Without Append this is Write(FileName, FileContent), which replaces the file; with it
        /// the UTF-8 text is added at the end of the file, which is created when missing.
        /// </summary>
        public static void Write(string FileName, string FileContent, bool Append)
        {
            if (!Append)
            {
                Write(FileName, FileContent);
                return;
            }

            // Appends without touching the read-only attribute.
            File.AppendAllText(FileName, FileContent, new UTF8Encoding());
        }

        /// <summary>
        /// StreamWriter.Write(object) writes Writer.ToString(), so the file receives whatever that
        /// returns, such as the accumulated text of a StringWriter.
        /// </summary>
        public static void Write(string FileName, TextWriter Writer)
        {
            Delete(FileName);

            FileStream f = null;

            try
            {
                if (f != null)
                {
                    f.Close();
                }

                f = new FileStream(FileName, FileMode.Create, FileAccess.Write);
                StreamWriter m_streamWriter = new StreamWriter(f, new UTF8Encoding());
                m_streamWriter.Write(Writer);
                // The StreamWriter is never disposed, so this Flush is what moves its buffered
                // text into the FileStream before the finally block disposes the stream.
                m_streamWriter.Flush();
            }
            catch (Exception x)
            {
                throw x;
            }
            finally
            {
                if (f != null)
                    f.Dispose();
            }
        }

        /// <summary>
        /// Ensures a trailing backslash: "a\b" becomes "a\b\", while "a\b\" and "" come back
        /// unchanged.
        /// </summary>
        public static string CorrectPath(String Path)
        {
            if (Path.Length == 0)
                return Path;

            if (Path.Substring(Path.Length - 1, 1) != "\\")
                return Path + "\\";
            return Path;
        }

        /// <summary>
        /// Keeps everything up to and including the last backslash, so "a\b\c.txt" gives "a\b\". A
        /// name without any backslash gives "", not the input.
        /// </summary>
        public static String ExtractPath(String FileNameAndPath)
        {
            if (FileNameAndPath.Length == 0)
                return FileNameAndPath;

            if (FileNameAndPath.IndexOf("\\") < 0)
            {
                return string.Empty;
            }

            int i = FileNameAndPath.LastIndexOf("\\");
            return FileNameAndPath.Substring(0, i) + "\\";
        }

        /// <summary>
        /// Returns the text after the last backslash: "a\b\c.txt" gives "c.txt" and "a\b\" gives
        /// "". A bare "c.txt" with no backslash also gives "".
        /// </summary>
        public static string ExtractFileName(String FileNameAndPath)
        {
            if (FileNameAndPath.Length == 0)
                return FileNameAndPath;

            if (FileNameAndPath.IndexOf("\\") < 0)
            {
                return string.Empty;
            }

            int i = FileNameAndPath.LastIndexOf("\\");

            if (FileNameAndPath.Length <= i)
            {
                return string.Empty;
            }
            return FileNameAndPath.Substring(i + 1);
        }

        /// <summary>
        /// Any exception from Directory.Exists is reported as false.
        /// </summary>
        public static bool FolderExist(String Path)
        {
            try
            {
                return Directory.Exists(Path);
            }
            catch
            {
                return false;
            }
        }

        public static void CreateFolder(string Path)
        {
            if (FolderExist(Path))
                return;

            // Directory.CreateDirectory also creates any missing parent folders.
            Directory.CreateDirectory(Path);
        }

        /// <summary>
        /// A missing folder is a no-op. Every file underneath loses its read-only bit first, since
        /// Directory.Delete fails on read-only files. With Recursive false, a folder that still has
        /// content throws.
        /// </summary>
        public static void DeleteFolder(String Path, bool Recursive)
        {
            if (!FolderExist(Path))
                return;

            MakeFolderContentReadWrite(Path);

            Directory.Delete(Path, Recursive);
        }

        /// <summary>
        /// Walks subfolders depth-first before the folder's own files. Only file attributes change;
        /// folder attributes stay as they were.
        /// </summary>
        public static void MakeFolderContentReadWrite(String Path)
        {
            if (!FolderExist(Path))
                return;

            foreach (String d in Directory.GetDirectories(Path))
            {
                MakeFolderContentReadWrite(d);
            }
            foreach (String f in Directory.GetFiles(Path))
            {
                MakeReadWrite(f);
            }
        }

        /// <summary>
        /// Hashes the file as a stream, so memory use does not grow with file size, and returns 32
        /// lowercase hex digits. A missing file throws FileNotFoundException from FileStream, not
        /// the plain Exception the other helpers throw.
        /// </summary>
        public static String CalculateMD5(String fileName)
        {
            System.Security.Cryptography.MD5 Md5 = null;
            FileStream x = null;
            try
            {
                x = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                Md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
                byte[] chk = Md5.ComputeHash(x);
                System.Text.StringBuilder _sb = new System.Text.StringBuilder();
                for (int i = 0; i < chk.Length; i++)
                {
                    _sb.Append(chk[i].ToString("x2"));
                }

                return _sb.ToString();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (x != null)
                    x.Dispose();
                if (Md5 != null)
                    Md5.Dispose();
            }
        }
    }
}
