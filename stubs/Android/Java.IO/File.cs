// Stand-in for the Android platform: java.io.File, a path on the device's disk (its folders lie
// under the stand-in device's data root).
namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        public File(string path)
        {
            Path = path;
        }

        public File(File dir, string name) : this(System.IO.Path.Combine(dir.Path, name))
        {
        }

        public string Path { get; private set; }

        public bool Exists()
        {
            return System.IO.File.Exists(Path) || System.IO.Directory.Exists(Path);
        }

        public bool Mkdirs()
        {
            if (Exists())
                return false;
            System.IO.Directory.CreateDirectory(Path);
            return true;
        }

        public override string ToString()
        {
            return Path;
        }
    }
}
