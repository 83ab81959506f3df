// Stand-in for Spring.Core.IO.IResource (Spring.NET): a readable resource.
using System.IO;

namespace Spring.Core.IO {
    /// <summary>A resource whose content can be read as a stream.</summary>
    public interface IResource {
        Stream InputStream { get; }
    }
}
