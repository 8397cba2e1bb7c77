/*
 * XML-serializable server settings. ServerInfo holds a key, service URLs and a language number,
 * and nests a Connection with a web service address and call type. That Connection in turn nests
 * the Direct database settings. Nested objects are created in field initializers, so a new
 * instance has them ready.
 */
namespace Melralia.Browser.Updating
{
    using System.Xml.Serialization;

    /// <summary>
    /// ServerInfo에 대한 요약 설명입니다.
    /// </summary>
    [XmlRoot] // class serializable 선언, Root 접점자 설정
    public class ServerInfo
    {
        public ServerInfo()
        {
        }

        #region public ...

        public string KEY;

        public XmlConnection Connection = new XmlConnection();
        public string AssemblyURL;
        public string BusinessURL;
        public string C3URL;
        public int Language = 0;
        #endregion public ...
    }

    public class XmlConnection
    {
        public XmlConnection()
        {
        }

        public string WebService;
        public int CallType = 0;
        public XmlDBDirect Direct = new XmlDBDirect();
    }

    public class XmlDBDirect
    {
        public XmlDBDirect()
        {
        }

        /// <summary>
        /// XmlAttribute writes these four fields as attributes of the Direct element rather than as
        /// child elements.
        /// </summary>
        [XmlAttribute]
        public string IP;

        [XmlAttribute]
        public string PASSWORD;

        [XmlAttribute]
        public string PORT;

        [XmlAttribute]
        public int DatabaseType = 0;
    }
}
