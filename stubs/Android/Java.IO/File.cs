// Stand-in for the Android platform: java.io.File, a path on the device's disk (its folders lie
// under the stand-in device's data root).
using System.IO;

namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        public static readonly string Separator = "/";

        public File(string path)
        {
            Path = path;
        }

        public File(File dir, string name) : this(System.IO.Path.Combine(dir.Path, name))
        {
        }

        public File(string dir, string name) : this(System.IO.Path.Combine(dir, name))
        {
        }

        public string Path { get; private set; }

        public string AbsolutePath
        {
            get { return System.IO.Path.GetFullPath(Path); }
        }

        public bool IsDirectory
        {
            get { return Directory.Exists(Path); }
        }

        public bool Exists()
        {
            return System.IO.File.Exists(Path) || Directory.Exists(Path);
        }

        public bool Mkdirs()
        {
            if (Exists())
                return false;
            Directory.CreateDirectory(Path);
            return true;
        }

        /// <summary>Deletes the file, or the folder when it is empty; false when there is nothing to delete.</summary>
        public bool Delete()
        {
            if (System.IO.File.Exists(Path))
                System.IO.File.Delete(Path);
            else if (Directory.Exists(Path) && Directory.GetFileSystemEntries(Path).Length == 0)
                Directory.Delete(Path);
            else
                return false;
            return true;
        }

        /// <summary>Moves the file, over the destination as a POSIX rename does; false when it can't.</summary>
        public bool RenameTo(File dest)
        {
            try
            {
                System.IO.File.Move(Path, dest.Path, true);
                return true;
            }
            catch (System.IO.IOException)
            {
                return false;
            }
        }

        public bool SetReadable(bool readable, bool ownerOnly)
        {
            return Exists();
        }

        public override string ToString()
        {
            return Path;
        }
    }

    public class IOException : Java.Lang.Throwable
    {
        public IOException(string message) : base(message)
        {
        }
    }
}
