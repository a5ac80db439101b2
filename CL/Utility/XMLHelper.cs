/*
 * Loads XML from a path into a DataSet or an XmlDocument. Load errors such as a missing file are
 * not caught and reach the caller.
 */
using System.Data;
using System.Xml;

namespace CL.Utility
{
    public class XMLHelper
    {
        public DataSet ReadFromXml(string fileName)
        {
            DataSet ds = new DataSet();
            ds.ReadXml(fileName);
            return ds;
        }

        public XmlDocument ReadXmlFromFile(string path)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            return doc;
        }
    }
}
