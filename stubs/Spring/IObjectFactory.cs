// Stand-in for Spring.Objects.Factory.IObjectFactory (Spring.NET): hands out objects by id.
namespace Spring.Objects.Factory {
    /// <summary>Hands out the objects it defines by id.</summary>
    public interface IObjectFactory {
        object GetObject(string name);
    }
}
