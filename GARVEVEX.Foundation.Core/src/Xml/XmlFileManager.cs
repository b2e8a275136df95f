/*
 * Saves one object of type T as an XML file at a fixed path and loads it back. Write, TryRead and
 * Remove take a per-instance lock. The read variants differ only in how they report a missing file
 * or a failure: Read returns default(T), and the NoNull forms substitute a new T.
 */
using GARVEVEX.Foundation.Core.Interfaces;
using GARVEVEX.Foundation.Core.UnityExt;
using System;
using System.IO;
using System.Xml.Serialization;

namespace GARVEVEX.Foundation.Core.Xml
{
    public class XmlFileManager<T> where T : new()
    {
        private string BaseFilename { get; set; }
        public string Filename { get; private set; }

        // re-entrant lock since TryRead may be called from Read
        private object fileLock = new object();

        public XmlFileManager(string path, string filename)
        {
            BaseFilename = filename;
            Filename = Path.Combine(path, filename);
        }

        public void Write(T content, bool removeNamespace = false)
        {
            // A null object writes nothing and leaves any existing file unchanged.
            if (content == null)
                return;

            var ser = new XmlSerializer(typeof(T));
            // The lock belongs to this instance, so two managers for the same file do not block
            // each other.
            lock (fileLock)
            {
                using TextWriter writer = new StreamWriter(Filename, false);
                if (removeNamespace)
                {
                    var ns = new XmlSerializerNamespaces();
                    ns.Add(string.Empty, string.Empty);
                    ser.Serialize(writer, content, ns);
                }
                else
                {
                    ser.Serialize(writer, content);
                }
            }
        }

        /// <summary>
        /// Returns null if can't read or deserialize
        /// </summary>
        public T Read()
        {
            TryRead(out var dataObj);
            return dataObj;
        }

        public bool TryRead(out T content)
        {
            lock (fileLock)
            {
                content = default(T);
                try
                {
                    // A missing file is not an error: content stays default(T) and the method
                    // returns true.
                    if (File.Exists(Filename))
                    {
                        
                        using TextReader reader = new StreamReader(Filename);
                        var ser = new XmlSerializer(typeof(T));
                        content = (T)ser.Deserialize(reader);
                    }
                }
                catch (Exception e)
                {
                    // Read and parse failures are logged with the bare file name and reported as
                    // false, with content left at default(T).
                    Resolver.Resolve<ILoggerService>()?.Error(e, $"XML file read error: {BaseFilename}");
                    return false;
                }
            }
            return true;
        }

        public T ReadNoNull()
        {
            TryReadNoNull(out T dataObj);
            return dataObj;
        }

        public bool TryReadNoNull(out T content)
        {
            var success = TryRead(out T objc);
            // The success flag from TryRead is kept even when a new T replaces a null result, so
            // callers can tell a failed read from a missing file.
            content = objc != null ? objc : new T();
            return success;
        }

        public void Remove()
        {
            lock (fileLock)
            {
                if (File.Exists(Filename))
                {
                    File.Delete(Filename);
                }
            }
        }
    }
}
