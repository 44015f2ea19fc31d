using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ReBot_helper
{
    /// <summary>
    /// Options of a plain key=value INI file. A value may hold '='; lines without '=' are skipped.
    /// </summary>
    class Settings
    {
        string _path;//Путь к файлу
        Dictionary<string, string> _values = new Dictionary<string, string>();//Значения по ключу

        public Settings(string path)
        {
            _path = path;
            foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
            {
                string[] pair = line.Split(new char[] { '=' }, 2);
                if (pair.Length == 2)
                    _values[pair[0].Trim()] = pair[1];
            }
        }

        /// <summary>
        /// The value of key, or null when the file has no such key.
        /// </summary>
        public string rs(string key)
        {
            string value;
            return _values.TryGetValue(key, out value) ? value : null;
        }

        public object get(string key)
        {
            return rs(key);
        }

        /// <summary>
        /// The file has no sections, so section is not used.
        /// </summary>
        public void ws(string section, string key, string value)
        {
            _values[key] = value ?? "";
        }

        public void SaveSettings()
        {
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, string> pair in _values)
                sb.Append(pair.Key).Append('=').Append(pair.Value).AppendLine();
            File.WriteAllText(_path, sb.ToString(), Encoding.UTF8);
        }
    }
}
