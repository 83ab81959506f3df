// Stand-in for Spring.Objects.Factory.Xml.XmlObjectFactory (Spring.NET): singletons defined in an XML file.
using System;
using System.Collections.Generic;
using System.Xml;
using Spring.Core.IO;

namespace Spring.Objects.Factory.Xml {
    /// <summary>
    /// Reads <c>&lt;objects&gt;&lt;object id="..." type="Namespace.Type, Assembly"/&gt;&lt;/objects&gt;</c> and
    /// creates each object once, on its first request, through its parameterless constructor (public or not).
    /// </summary>
    public class XmlObjectFactory : IObjectFactory {
        private readonly Dictionary<string, string> types = new Dictionary<string, string>();
        private readonly Dictionary<string, object> objects = new Dictionary<string, object>();

        public XmlObjectFactory(IResource resource) {
            XmlDocument doc = new XmlDocument();
            using (var stream = resource.InputStream) {
                doc.Load(stream);
            }
            foreach (XmlElement element in doc.DocumentElement.GetElementsByTagName("object")) {
                this.types[element.GetAttribute("id")] = element.GetAttribute("type");
            }
        }

        /// <summary>Returns the object defined under <paramref name="name"/>; an unknown id throws KeyNotFoundException.</summary>
        public object GetObject(string name) {
            object obj;
            if (!this.objects.TryGetValue(name, out obj)) {
                obj = Activator.CreateInstance(Type.GetType(this.types[name], true), true);
                this.objects[name] = obj;
            }
            return obj;
        }
    }
}
