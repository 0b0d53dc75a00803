/*
 * Records which scripting features a hosting setup has, as one flat class with no nested elements.
 * On/off features are CBoolean values and the PHP handler type is a PhpHandlerTypeEntity. Handler
 * ids, versions and the remaining settings are plain strings, all tagged with a bare PSAXml.
 */
namespace psadumpschema
{
	public class Scripting
	{
        [PSAXml]
        public Types.CBoolean ssi;
        
        [PSAXml]
        public Types.CBoolean ssi_html;

		[PSAXml]
		public Types.CBoolean php;

        /// <summary>
        /// php_handler_id and php_version are set apart from the php flag; nothing here requires
        /// them to agree with it.
        /// </summary>
        [PSAXml]
        public string php_handler_id;

        [PSAXml]
        public Types.PhpHandlerTypeEntity php_handler_type;

        [PSAXml]
        public Types.CBoolean php_safe_mode;

        [PSAXml]
        public string php_version;

        [PSAXml]
        public Types.CBoolean php_isapi;

		[PSAXml]
		public Types.CBoolean cgi;

		[PSAXml]
		public Types.CBoolean perl;

		[PSAXml]
		public Types.CBoolean asp;

        [PSAXml]
        public Types.CBoolean asp_dot_net;

		[PSAXml]
		public Types.CBoolean python;

        [PSAXml]
        public Types.CBoolean coldfusion;	

        [PSAXml]
        public Types.CBoolean ruby;	

        [PSAXml]
        public Types.CBoolean fastcgi;	

        [PSAXml] 
		public Types.CBoolean miva;

        /// <summary>
        /// managed_runtime_version, write_modify and webdeploy are strings, so they are not limited
        /// to on/off values like the CBoolean fields.
        /// </summary>
        [PSAXml]
        public string managed_runtime_version;

        [PSAXml]
        public string write_modify;

        [PSAXml] // WebDeploy
        public string webdeploy;
	}
}
