// Stand-in for Spring.Core.IO.FileSystemResource (Spring.NET): a file as a resource.
using System.IO;

namespace Spring.Core.IO {
    /// <summary>A file as a resource; a relative path is taken from the working folder.</summary>
    public class FileSystemResource : IResource {
        private readonly string path;

        public FileSystemResource(string path) {
            this.path = path;
        }

        public Stream InputStream {
            get { return File.OpenRead(this.path); }
        }
    }
}
