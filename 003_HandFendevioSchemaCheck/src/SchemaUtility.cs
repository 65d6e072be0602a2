using System.IO;
using System.Xml;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.SchemaCheck
{
    public class SchemaUtility
    {
        /// <summary>
        /// 国税 and 地方税 schema files, shipped in the Schema folder beside this assembly.
        /// </summary>
        private static readonly string[] SchemaFiles = { "SozokuKokuzei.xsd", "SozokuChihozei.xsd" };

        /// <summary>
        /// The version attribute of each schema file, as "name,version,name,version".
        /// </summary>
        public static string GetSchemaFileVersion(DataManager dm_)
        {
            string folder = Path.Combine(Path.GetDirectoryName(typeof(SchemaUtility).Assembly.Location), "Schema");
            string[] parts = new string[SchemaFiles.Length * 2];
            for (int i = 0; i < SchemaFiles.Length; i++)
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(Path.Combine(folder, SchemaFiles[i]));
                parts[i * 2] = SchemaFiles[i];
                parts[i * 2 + 1] = doc.DocumentElement.GetAttribute("version");
            }
            return string.Join(",", parts);
        }
    }
}
