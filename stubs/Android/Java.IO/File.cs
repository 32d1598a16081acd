// Stand-in for the Android platform: java.io.File, a path on the stand-in device's disk.
using System.IO;

namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        public static readonly string Separator = "/";

        readonly string path;

        public File(string pathname)
        {
            path = pathname;
        }

        public File(string parent, string child)
        {
            path = System.IO.Path.Combine(parent, child);
        }

        public File(File parent, string child) : this(parent.path, child)
        {
        }

        public string AbsolutePath
        {
            get { return System.IO.Path.GetFullPath(path); }
        }

        public bool IsDirectory
        {
            get { return Directory.Exists(path); }
        }

        public bool Mkdirs()
        {
            if (Directory.Exists(path))
                return false;
            Directory.CreateDirectory(path);
            return true;
        }

        /// <summary>Deletes the file, or the folder when it is empty; false when there is nothing to delete.</summary>
        public bool Delete()
        {
            if (System.IO.File.Exists(path))
                System.IO.File.Delete(path);
            else if (Directory.Exists(path) && Directory.GetFileSystemEntries(path).Length == 0)
                Directory.Delete(path);
            else
                return false;
            return true;
        }

        /// <summary>Moves the file, over the destination as a POSIX rename does; false when it can't.</summary>
        public bool RenameTo(File dest)
        {
            try
            {
                System.IO.File.Move(path, dest.path, true);
                return true;
            }
            catch (System.IO.IOException)
            {
                return false;
            }
        }

        public bool SetReadable(bool readable, bool ownerOnly)
        {
            return System.IO.File.Exists(path) || Directory.Exists(path);
        }

        public override string ToString()
        {
            return path;
        }
    }

    public class IOException : Java.Lang.Throwable
    {
        public IOException(string message) : base(message)
        {
        }
    }
}
