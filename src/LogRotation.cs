/*
 * Describes log rotation: file count, compression, email and enabled flag as attributes, with the
 * rotation period and maximum size written as child elements.
 */
using psadumpschema.Types;

namespace psadumpschema
{
    public class LogRotation
    {
        [PSAXml("max-number-of-logfiles")]
        public string maxNumberOfLogfiles;

        [PSAXml]
        public psadumpschema.Types.CBoolean compress;

        [PSAXml]
        public psadumpschema.Types.CEmail email;

        [PSAXml]
        public psadumpschema.Types.CBoolean enabled;

        [PSAXmlElement("logrotation-period")]
        public LogrotationPeriod logrotationPeriod;

        [PSAXmlElement( "logrotation-maxsize" )]
        public string logrotationMaxsize;
    }

    public class LogrotationPeriod
    {
        [PSAXml]
        public psadumpschema.Types.LogrotationPeriodTypeEntity period;
    }
}
