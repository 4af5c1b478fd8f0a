/*
 * Wraps a DotNetZip ZipFile to build or read an optionally encrypted archive, storing raw bytes or
 * XmlSerializer output as entries. A blank path starts an empty archive with the given comment;
 * otherwise an existing file is opened, and a missing file throws. Encryption and password are set
 * on the whole archive and copied onto each added entry. Every entry and save method throws
 * ObjectDisposedException after Dispose, and nothing is written to disk until SaveArchive.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Ionic.Zip;

public sealed class SecureZipArchive : IDisposable
{
    private bool disposed;

    private readonly ZipFile zipFile;

    public SecureZipArchive(string path, string comment = null, EncryptionAlgorithm encryption = EncryptionAlgorithm.None, string password = null)
    {
        if (string.IsNullOrWhiteSpace(path))
        {
            this.zipFile = new ZipFile();
            // The comment is applied only to new archives; an opened archive keeps its own.
            this.zipFile.Comment = comment;
        }
        else
        {
            if (!File.Exists(path))
            {
                throw new Exception(StringResolver.GetString(-3854693) + path + StringResolver.GetString(-3802001));
            }
            this.zipFile = new ZipFile(path);
        }
        // Applied to both new and opened archives.
        this.zipFile.Encryption = encryption;
        this.zipFile.Password = password;
    }

    public void AddBytesEntry(string entryName, byte[] data)
    {
        if (this.disposed)
        {
            throw new ObjectDisposedException(StringResolver.GetString(-3854615));
        }
        ZipEntry entry = this.zipFile.AddEntry(entryName, data);
        // The archive's encryption is copied explicitly so each entry uses the setting chosen in
        // the constructor.
        entry.Encryption = this.zipFile.Encryption;
    }

    /// <summary>
    /// Serializes value to UTF-8 XML in memory and stores the bytes as an entry. A blank name or a
    /// null value throws before the disposed check.
    /// </summary>
    public void SaveXmlEntry<T>(string entryName, T value) where T : class
    {
        if (string.IsNullOrWhiteSpace(entryName))
        {
            throw new Exception(StringResolver.GetString(-3854637));
        }
        if (value == null)
        {
            throw new Exception(StringResolver.GetString(-3856121));
        }
        if (this.disposed)
        {
            throw new ObjectDisposedException(StringResolver.GetString(-3854615));
        }
        using (MemoryStream stream = new MemoryStream())
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            using (XmlTextWriter writer = new XmlTextWriter(stream, Encoding.UTF8))
            {
                serializer.Serialize(writer, value);
                // Flushes so the whole document is in the stream, then rewinds to 0 before copying
                // it out.
                writer.Flush();
                stream.Position = 0L;
                byte[] data = new byte[stream.Length];
                stream.Read(data, 0, data.Length);
                this.AddBytesEntry(entryName, data);
            }
        }
    }

    public bool HasEntry(string entryName)
    {
        if (string.IsNullOrWhiteSpace(entryName))
        {
            throw new Exception(StringResolver.GetString(-3855954));
        }
        if (this.disposed)
        {
            throw new ObjectDisposedException(StringResolver.GetString(-3854615));
        }
        return this.zipFile.ContainsEntry(entryName);
    }

    /// <summary>
    /// Checks the name, the disposed state and the entry's existence in that order, each with its
    /// own exception. It then extracts the entry into memory and returns its bytes.
    /// </summary>
    public byte[] ReadEntryBytes(string entryName)
    {
        if (string.IsNullOrWhiteSpace(entryName))
        {
            throw new Exception(StringResolver.GetString(-3855907));
        }
        if (this.disposed)
        {
            throw new ObjectDisposedException(StringResolver.GetString(-3854615));
        }
        if (!this.zipFile.ContainsEntry(entryName))
        {
            throw new Exception(StringResolver.GetString(-3856374) + entryName + StringResolver.GetString(-3802001));
        }
        // The indexer result is also checked for null, with a separate message, even after
        // ContainsEntry returned true.
        ZipEntry entry = this.zipFile[entryName];
        if (entry == null)
        {
            throw new Exception(StringResolver.GetString(-3856289) + entryName + StringResolver.GetString(-3802001));
        }
        using (MemoryStream stream = new MemoryStream())
        {
            entry.Extract(stream);
            byte[] data = new byte[stream.Length];
            stream.Position = 0L;
            stream.Read(data, 0, data.Length);
            stream.Close();
            return data;
        }
    }

    /// <summary>
    /// Same checks as ReadEntryBytes, then deserializes the entry. A result that is null or not a T
    /// throws with the entry name.
    /// </summary>
    public T ReadXmlEntry<T>(string entryName) where T : class
    {
        if (string.IsNullOrWhiteSpace(entryName))
        {
            throw new Exception(StringResolver.GetString(-3856227));
        }
        if (this.disposed)
        {
            throw new ObjectDisposedException(StringResolver.GetString(-3854615));
        }
        if (!this.zipFile.ContainsEntry(entryName))
        {
            throw new Exception(StringResolver.GetString(-3856374) + entryName + StringResolver.GetString(-3802001));
        }
        ZipEntry entry = this.zipFile[entryName];
        if (entry == null)
        {
            throw new Exception(StringResolver.GetString(-3856289) + entryName + StringResolver.GetString(-3802001));
        }
        XmlSerializer serializer = new XmlSerializer(typeof(T));
        using (MemoryStream stream = new MemoryStream())
        {
            entry.Extract(stream);
            stream.Position = 0L;
            T result = serializer.Deserialize(stream) as T;
            if (result == null)
            {
                throw new Exception(StringResolver.GetString(-3856187) + entryName + StringResolver.GetString(-3855587));
            }
            return result;
        }
    }

    /// <summary>
    /// Writes the archive to path, replacing any existing file there. The archive's own file is
    /// not deleted first, since its entries are read from it; ZipFile.Save replaces it through a
    /// temporary file. A failed delete is rethrown with the path, and the original exception is
    /// kept as the inner exception.
    /// </summary>
    public void SaveArchive(string path)
    {
        if (this.disposed)
        {
            throw new ObjectDisposedException(StringResolver.GetString(-3854615));
        }
        try
        {
            // Paths are compared as full paths ignoring case, so a relative and an absolute
            // spelling of the source file still match. A new archive has a null Name, so any
            // existing file at path is removed.
            if (File.Exists(path) && (this.zipFile.Name == null || !string.Equals(Path.GetFullPath(path), Path.GetFullPath(this.zipFile.Name), StringComparison.OrdinalIgnoreCase)))
            {
                File.Delete(path);
            }
        }
        catch (Exception ex)
        {
            throw new Exception(StringResolver.GetString(-3855609) + path + StringResolver.GetString(-3802001), ex);
        }
        this.zipFile.Save(path);
    }

    /// <summary>
    /// The flag is set before the ZipFile is released, so later calls throw ObjectDisposedException
    /// even if disposing fails.
    /// </summary>
    public void Dispose()
    {
        if (this.disposed)
        {
            return;
        }
        this.disposed = true;
        if (this.zipFile != null)
        {
            this.zipFile.Dispose();
        }
    }
}
