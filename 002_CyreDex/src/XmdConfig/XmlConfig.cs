using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace XmdConfig
{
    /// <summary>
    /// A settings file in plain XML, one element per setting. Opening without create reads the file
    /// and throws when it is missing or unreadable. Nothing is written until Commit.
    /// </summary>
    public class XmlConfig
    {
        private string path;
        private XDocument doc;

        public XmlConfig(string path, bool create)
        {
            this.path = path;
            if (create && !File.Exists(path))
                doc = new XDocument(new XElement("Settings"));
            else
                doc = XDocument.Load(path);
            Settings = new ConfigSetting(doc.Root);
        }

        public ConfigSetting Settings { get; private set; }

        public void Commit()
        {
            doc.Save(path);
        }
    }

    public class ConfigSetting
    {
        private const string NEW_CHILD = "##";
        private XElement element;

        public ConfigSetting(XElement element)
        {
            this.element = element;
        }

        /// <summary>
        /// The first child of that name, made when missing. A name ending in "##" always makes a new
        /// child, named without the "##".
        /// </summary>
        public ConfigSetting this[string name]
        {
            get
            {
                XElement child = null;
                if (name.EndsWith(NEW_CHILD))
                    name = name.Substring(0, name.Length - NEW_CHILD.Length);
                else
                    child = element.Element(name);
                if (child == null)
                {
                    child = new XElement(name);
                    element.Add(child);
                }
                return new ConfigSetting(child);
            }
        }

        /// <summary>
        /// A null value is stored as an empty one.
        /// </summary>
        public string Value
        {
            get { return element.Value; }
            set { element.Value = value ?? ""; }
        }

        public bool boolValue
        {
            get
            {
                bool b;
                return bool.TryParse(Value, out b) && b;
            }
            set { Value = value ? "true" : "false"; }
        }

        public IList<ConfigSetting> GetNamedChildren(string name)
        {
            return element.Elements(name).Select(e => new ConfigSetting(e)).ToList();
        }
    }
}
