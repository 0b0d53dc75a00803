/*
 * Holds a PHP notice text and name/value settings, each setting written as its own setting
 * element.
 */
using System;
using System.Collections.Generic;

namespace psadumpschema
{
    public sealed class PhpSettings
    {
        [PSAXmlElement( "notice-text" )]
        public String noticeText;

        [PSAXmlElement( "setting" )]
        public List<Types.NameValueElement> settings;

        public PhpSettings()
        { }
    }
}
