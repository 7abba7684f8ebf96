// Stand-in for the MadMilkman.Ini package, which isn't served here: only the members NEWRTL calls.
// Reading and writing are handed on to the ini-parser-netstandard package.
using System.Collections.Generic;
using System.Linq;
using System.Text;
using IniParser;
using IniParser.Model;

namespace MadMilkman.Ini
{
    public class IniFile
    {
        private readonly FileIniDataParser parser = new FileIniDataParser();
        private IniData data = new IniData();

        public IniSectionCollection Sections => new IniSectionCollection(data.Sections);

        public void Load(string path)
        {
            data = parser.ReadFile(path);
        }

        public void Save(string path)
        {
            data.Configuration.AssigmentSpacer = "";
            parser.WriteFile(path, data, new UTF8Encoding(false));
        }
    }

    public class IniSectionCollection
    {
        private readonly SectionDataCollection sections;

        internal IniSectionCollection(SectionDataCollection sections)
        {
            this.sections = sections;
        }

        public IniSection this[string name] => new IniSection(sections.GetSectionData(name));

        public bool Contains(string name) => sections.ContainsSection(name);

        public void Add(string name) => sections.AddSection(name);

        public IEnumerator<IniSection> GetEnumerator() => sections.Select(s => new IniSection(s)).GetEnumerator();
    }

    public class IniSection
    {
        private readonly SectionData section;

        internal IniSection(SectionData section)
        {
            this.section = section;
        }

        public string Name => section.SectionName;

        public IniKeyCollection Keys => new IniKeyCollection(section.Keys);
    }

    public class IniKeyCollection
    {
        private readonly KeyDataCollection keys;

        internal IniKeyCollection(KeyDataCollection keys)
        {
            this.keys = keys;
        }

        public IniKey this[string name] => new IniKey(keys.GetKeyData(name));

        public bool Contains(string name) => keys.ContainsKey(name);

        public void Add(string name) => keys.AddKey(name);

        public IEnumerator<IniKey> GetEnumerator() => keys.Select(k => new IniKey(k)).GetEnumerator();
    }

    public class IniKey
    {
        private readonly KeyData key;

        internal IniKey(KeyData key)
        {
            this.key = key;
        }

        public string Name => key.KeyName;

        public string Value
        {
            get => key.Value;
            set => key.Value = value;
        }
    }
}
