// Stands in for Mono.Android's java.io, java.nio and java.util types that the code names: File, readers,
// IOException, Serializable, ByteBuffer, Date, UUID, zip output. Each does its job with .NET's own classes.
using System;
using System.IO.Compression;
using Android.Runtime;
using Java.Interop;

namespace Java.IO
{
	[Register ("java/io/Serializable", "", "")]
	public interface ISerializable : IJavaObject, IJavaPeerable
	{
	}

	[Register ("java/io/IOException", DoNotGenerateAcw=true)]
	public class IOException : Java.Lang.Exception
	{
		public IOException () { }
		public IOException (string message) : base (message) { }
		public IOException (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	/// <summary>A path on the host's file system.</summary>
	[Register ("java/io/File", DoNotGenerateAcw=true)]
	public class File : Java.Lang.Object, ISerializable
	{
		public File (string pathname)
		{
			Path = pathname;
		}

		/// <summary>
		/// A File made from a handle has a null Path in this stub, so Name, AbsolutePath and Exists
		/// have no path to work on, whereas Mono.Android reads the path from the Java object.
		/// </summary>
		public File (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public string Path { get; }
		public string AbsolutePath => System.IO.Path.GetFullPath (Path);
		public File AbsoluteFile => new File (AbsolutePath);
		public string Name => System.IO.Path.GetFileName (Path);
		public bool Exists () => System.IO.File.Exists (Path) || System.IO.Directory.Exists (Path);
		public bool IsDirectory => System.IO.Directory.Exists (Path);
		/// <summary>
		/// Mkdirs returns true even when the directory already existed, unlike Java, which returns
		/// true only when it created the directory.
		/// </summary>
		public bool Mkdirs () { System.IO.Directory.CreateDirectory (Path); return true; }
		public override string ToString () => Path;
	}

	[Register ("java/io/Reader", DoNotGenerateAcw=true)]
	public abstract class Reader : Java.Lang.Object
	{
		protected Reader () { }
		internal abstract System.IO.TextReader TextReader { get; }
		public virtual void Close () => TextReader.Dispose ();
		protected override void Dispose (bool disposing)
		{
			if (disposing)
				TextReader.Dispose ();
			base.Dispose (disposing);
		}
	}

	[Register ("java/io/InputStreamReader", DoNotGenerateAcw=true)]
	public class InputStreamReader : Reader
	{
		readonly System.IO.StreamReader reader;

		public InputStreamReader (System.IO.Stream @in)
		{
			reader = new System.IO.StreamReader (@in);
		}

		internal override System.IO.TextReader TextReader => reader;
	}

	[Register ("java/io/BufferedReader", DoNotGenerateAcw=true)]
	public class BufferedReader : Reader
	{
		readonly Reader @in;

		public BufferedReader (Reader @in)
		{
			this.@in = @in;
		}

		internal override System.IO.TextReader TextReader => @in.TextReader;

		/// <summary>The next line, or null at the end of the stream; a closed stream throws IOException.</summary>
		public virtual string ReadLine ()
		{
			try {
				return TextReader.ReadLine ();
			} catch (Exception e) when (e is ObjectDisposedException || e is System.IO.IOException) {
				throw new IOException (e.Message);
			}
		}
	}
}

namespace Java.Nio
{
	[Register ("java/nio/ByteBuffer", DoNotGenerateAcw=true)]
	public class ByteBuffer : Java.Lang.Object
	{
		public ByteBuffer (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		/// <summary>No Java heap here, so a direct buffer has no address.</summary>
		public IntPtr GetDirectBufferAddress () => IntPtr.Zero;
	}
}

namespace Java.Util
{
	[Register ("java/util/Date", DoNotGenerateAcw=true)]
	public class Date : Java.Lang.Object
	{
		readonly long time;

		public Date (long date)
		{
			time = date;
		}

		public Date (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		/// <summary>Milliseconds since 1970-01-01 UTC.</summary>
		public long Time => time;
	}

	[Register ("java/util/UUID", DoNotGenerateAcw=true)]
	public sealed class UUID : Java.Lang.Object
	{
		readonly Guid value;

		UUID (Guid value)
		{
			this.value = value;
		}

		public static UUID FromString (string name) => new UUID (Guid.Parse (name));
		public static UUID RandomUUID () => new UUID (Guid.NewGuid ());
		public override string ToString () => value.ToString ();
	}
}

namespace Java.Util.Zip
{
	[Register ("java/util/zip/ZipEntry", DoNotGenerateAcw=true)]
	public class ZipEntry : Java.Lang.Object
	{
		public ZipEntry (string name)
		{
			Name = name;
		}

		public string Name { get; }
	}

	/// <summary>Writes a zip archive to a stream, entry by entry.</summary>
	[Register ("java/util/zip/ZipOutputStream", DoNotGenerateAcw=true)]
	public class ZipOutputStream : Java.Lang.Object
	{
		ZipArchive archive;
		System.IO.Stream entry;

		public ZipOutputStream (System.IO.Stream @out)
		{
			archive = new ZipArchive (@out, ZipArchiveMode.Create, true);
		}

		public void PutNextEntry (ZipEntry e)
		{
			CloseEntry ();
			entry = archive.CreateEntry (e.Name).Open ();
		}

		public void Write (byte [] buffer, int offset, int count) => entry.Write (buffer, offset, count);

		public void CloseEntry ()
		{
			entry?.Dispose ();
			entry = null;
		}

		public void Finish ()
		{
			CloseEntry ();
			archive?.Dispose ();
			archive = null;
		}

		protected override void Dispose (bool disposing)
		{
			if (disposing)
				Finish ();
			base.Dispose (disposing);
		}
	}
}
