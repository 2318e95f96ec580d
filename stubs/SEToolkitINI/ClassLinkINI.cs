// Stand-in for the outside library SEToolkitINI, not the real one: only the two members that
// NewDSN calls. ini-parser does the reading and writing, in UTF-8 so that Chinese text stays.
using System.IO;
using System.Text;
using IniParser;
using IniParser.Model;

namespace SEToolkitINI
{
    public class ClassLinkINI
    {
        private readonly FileIniDataParser parser = new FileIniDataParser();

        /// <summary>
        /// The key's value in the section of the file, or the default when the file, the section
        /// or the key is missing.
        /// </summary>
        public string GetINI(string section, string key, string defaultValue, string file)
        {
            if (File.Exists(file) == false)
                return defaultValue;

            KeyDataCollection keys = parser.ReadFile(file, Encoding.UTF8)[section];
            return keys?[key] ?? defaultValue;
        }

        /// <summary>
        /// Sets one key in the section of the file, keeping the rest of the file, and adds the
        /// file, the section or the key where it is missing.
        /// </summary>
        public void WriteINI(string section, string key, string value, string file)
        {
            IniData data = File.Exists(file) ? parser.ReadFile(file, Encoding.UTF8) : new IniData();
            data.Sections.AddSection(section);
            data[section][key] = value;
            data.Configuration.AssigmentSpacer = "";
            parser.WriteFile(file, data, Encoding.UTF8);
        }
    }
}
