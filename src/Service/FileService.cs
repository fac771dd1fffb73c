using System;
using System.IO;
using System.Text;

namespace TaoMobile.Service
{
    /// <summary>
    /// 配置文件读取。Reads ini files in managed code, since GetPrivateProfileString is not there
    /// under Mono.
    /// </summary>
    public class FileService
    {
        /// <summary>
        /// The value of key= inside [section] of the ini file at path; a missing file, section or
        /// key gives String.Empty.
        /// </summary>
        public static String ProfileReadValue(String section, String key, String path)
        {
            if (!File.Exists(path))
            {
                return String.Empty;
            }
            bool inSection = false;
            foreach (String line in File.ReadAllLines(path, Encoding.UTF8))
            {
                String text = line.Trim();
                if (text.StartsWith("[") && text.EndsWith("]"))
                {
                    inSection = section.Equals(text.Substring(1, text.Length - 2).Trim(), StringComparison.OrdinalIgnoreCase);
                }
                else if (inSection)
                {
                    int pos = text.IndexOf('=');
                    if (pos > 0 && key.Equals(text.Substring(0, pos).Trim(), StringComparison.OrdinalIgnoreCase))
                    {
                        return text.Substring(pos + 1).Trim();
                    }
                }
            }
            return String.Empty;
        }
    }
}
