// Stand-in for the SharpConfig library, which no registry here serves: reads and writes INI
// files of [Section] headers and Key=Value lines, with only the members that this project calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace SharpConfig
{
    public class Configuration
    {
        private readonly List<Section> _sections = new List<Section>();

        /// <summary>
        /// A section that is not there yet is added, as an empty one.
        /// </summary>
        public Section this[string name]
        {
            get
            {
                var section = _sections.FirstOrDefault(s => s.Name == name);
                if (section == null)
                {
                    section = new Section(name);
                    _sections.Add(section);
                }
                return section;
            }
        }

        /// <summary>
        /// Lines starting with ';' or '#' are comments; a setting before any header goes to the
        /// section with an empty name.
        /// </summary>
        public static Configuration LoadFromFile(string path)
        {
            var cfg = new Configuration();
            var section = cfg[""];
            foreach (var raw in File.ReadAllLines(path, Encoding.UTF8))
            {
                var line = raw.Trim();
                if (line.Length == 0 || line[0] == ';' || line[0] == '#')
                    continue;
                if (line[0] == '[' && line.EndsWith("]"))
                {
                    section = cfg[line.Substring(1, line.Length - 2).Trim()];
                    continue;
                }
                int eq = line.IndexOf('=');
                if (eq < 0)
                    throw new FormatException(string.Format("{0}: not a setting: {1}", path, line));
                section[line.Substring(0, eq).Trim()].StringValue = line.Substring(eq + 1).Trim();
            }
            return cfg;
        }

        public void SaveToFile(string path)
        {
            var sb = new StringBuilder();
            foreach (var section in _sections.Where(s => s.Name.Length > 0 || s.Settings.Count > 0))
            {
                if (section.Name.Length > 0)
                    sb.AppendLine("[" + section.Name + "]");
                foreach (var setting in section.Settings)
                    sb.AppendLine(setting.Name + "=" + setting.StringValue);
                sb.AppendLine();
            }
            File.WriteAllText(path, sb.ToString(), new UTF8Encoding(false));
        }
    }

    public class Section
    {
        internal Section(string name)
        {
            Name = name;
        }

        public string Name { get; }

        internal List<Setting> Settings { get; } = new List<Setting>();

        /// <summary>
        /// A setting that is not there yet is added, with an empty value.
        /// </summary>
        public Setting this[string name]
        {
            get
            {
                var setting = Settings.FirstOrDefault(s => s.Name == name);
                if (setting == null)
                {
                    setting = new Setting(name);
                    Settings.Add(setting);
                }
                return setting;
            }
        }

        /// <summary>
        /// Sets each writable public property of a new T from the setting of the same name; the
        /// properties that have no setting keep their defaults.
        /// </summary>
        public T ToObject<T>() where T : new()
        {
            var obj = new T();
            foreach (var prop in typeof(T).GetProperties().Where(p => p.CanWrite))
            {
                var setting = Settings.FirstOrDefault(s => s.Name == prop.Name);
                if (setting == null)
                    continue;
                object value = prop.PropertyType.IsEnum
                    ? Enum.Parse(prop.PropertyType, setting.StringValue)
                    : Convert.ChangeType(setting.StringValue, prop.PropertyType, CultureInfo.InvariantCulture);
                prop.SetValue(obj, value, null);
            }
            return obj;
        }
    }

    public class Setting
    {
        internal Setting(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public string StringValue { get; set; } = "";

        public int IntValue
        {
            get { return int.Parse(StringValue, CultureInfo.InvariantCulture); }
            set { StringValue = value.ToString(CultureInfo.InvariantCulture); }
        }

        public bool BoolValue
        {
            get { return bool.Parse(StringValue); }
            set { StringValue = value.ToString(); }
        }
    }
}
