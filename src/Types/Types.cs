/*
 * Wraps enums and primitive values in DumpObject subclasses that keep each value as a string
 * through getStrVal and setStrVal. Alongside them are a few plain classes for IIS pool settings,
 * name/value pairs, passwords and a connection URL. Most Value getters re-parse the stored string
 * on each read, and most setters store the value's ToString form. An enum entity therefore holds
 * the member name, and reading it back needs an exact, case-sensitive match everywhere except
 * PhpHandlerTypeEntity. Static Parse methods hand the enum type, the entity type and a useMap flag
 * to the inherited ParseEnum, fixing the flag at false where the method takes none. PSAXmlMap
 * attributes pair C# member names with other spellings, such as incoming_disk_quota with
 * incoming-disk-quota.
 */
using System;
using System.Net;
using psabackupcommon;

namespace psadumpschema.Types {
    /// <summary>
    /// The map pairs each underscored member name with its hyphenated spelling; Parse forwards the
    /// caller's useMap flag together with this entity type.
    /// </summary>
    [PSAXmlMap("incoming_disk_quota", "incoming-disk-quota", "max_connections", "max-connections")]
    public class AnonFtpLimitNameTypeEntity : DumpObject {
        public AnonFtpLimitNameTypeEntity(AnonFtpLimitNameType value)
        {
            Value = value;
        }

        public AnonFtpLimitNameType Value {
            // The two-argument Enum.Parse is case-sensitive and throws ArgumentException when the
            // stored string names no AnonFtpLimitNameType member; the enum entities below that use
            // the same form behave the same way.
            get { return (AnonFtpLimitNameType) Enum.Parse(typeof (AnonFtpLimitNameType), getStrVal()); }
            set { setStrVal(value.ToString()); }
        }

        public static AnonFtpLimitNameTypeEntity Parse(String Value, bool useMap)
        {
            return
                new AnonFtpLimitNameTypeEntity(
                    (AnonFtpLimitNameType)
                    ParseEnum(typeof (AnonFtpLimitNameType), typeof (AnonFtpLimitNameTypeEntity), Value, useMap));
        }
    }

    /// <summary>
    /// Has no static Parse, so values arrive only through the constructor or the Value setter.
    /// </summary>
    [PSAXmlMap("incoming_mkdir", "incoming-mkdir", "incoming_download", "incoming-download")]
    public class AnonFtpPermissionNameTypeEntity : DumpObject {
        public AnonFtpPermissionNameTypeEntity(AnonFtpPermissionNameType value)
        {
            Value = value;
        }

        public AnonFtpPermissionNameType Value {
            get { return (AnonFtpPermissionNameType) Enum.Parse(typeof (AnonFtpPermissionNameType), getStrVal()); }
            set { setStrVal(value.ToString()); }
        }
    }

    /// <summary>
    /// Stores booleans as lowercase "true" or "false"; bool.Parse in the getter ignores case, so
    /// whatever the setter writes reads back unchanged.
    /// </summary>
    public class CBoolean : DumpObject
    {
        public bool Value {
            get { return bool.Parse(getStrVal()); }
            set { setStrVal(value.ToString().ToLower()); }
        }

        /// <summary>
        /// Lets plain bool values be assigned to CBoolean fields by creating a new instance, as
        /// Template's constructor does with isAddon.
        /// </summary>
        public static implicit operator CBoolean(bool value)
        {
            return new CBoolean(value);
        }

        /// <summary>
        /// Tolerant parse: null, or any text bool.TryParse rejects, falls back to defaultValue. For
        /// example, ("yes", true) yields true and ("False", true) yields false, since TryParse
        /// ignores case.
        /// </summary>
        public CBoolean(string value, bool defaultValue)
        {
            bool _value;
            if (value == null || !bool.TryParse(value, out _value)) {
                _value = defaultValue;
            }
            Value = _value;
        }

        /// <summary>
        /// Strict parse: bool.Parse throws ArgumentNullException for null and FormatException for
        /// text other than true or false in any letter case.
        /// </summary>
        public CBoolean(string value)
        {
            Value = bool.Parse(value);
        }

        /// <summary>
        /// Any nonzero number counts as true, so -1 and 2 both give true and only 0 gives false.
        /// </summary>
        public CBoolean(int value)
        {
            Value = (0 == value) ? false : true;
        }

        public CBoolean(bool value)
        {
            Value = value;
        }

        /// <summary>
        /// Returns a new CBoolean and leaves the operand unchanged; it reads item.Value, so a null
        /// operand throws NullReferenceException.
        /// </summary>
        public static CBoolean operator !(CBoolean item)
        {
            return new CBoolean(!item.Value);
        }
    }

    /// <summary>
    /// Enum members cannot be named with C# keywords, so the map pairs private_ with private; the
    /// other pairs restore hyphens, such as sb5_site with sb5-site.
    /// </summary>
    [PSAXmlMap("private_", "private",
        "spamassasin", "spam-assasin",
        "sappdistrib", "sapp-distrib",
        "sapppackage", "sapp-package",
        "webapp", "web-app",
        "sappscripts", "sapp-scripts",
        "sapphttpsscripts", "sapp-https-scripts",
        "sappcgibin", "sapp-cgi-bin",
        "sapphtdocs", "sapp-htdocs",
        "sappapsc", "sapp-apsc",
        "aps_cache", "aps-cache",
        "smb_sqldump", "smb-sqldump",
        "sb_dump", "sb-dump",
        "file_sharing", "file-sharing",
        "sb5_site", "sb5-site",
        "sb5_server", "sb5-server",
        "drilldowns_config", "drilldowns-config",
        "branding_theme", "branding-theme",
        "theme_skin", "theme-skin",
        "user_data", "user-data")]
    public class CidTypeEntity : DumpObject {
        public CidTypeEntity(CidType value)
        {
            Value = value;
        }

        public CidType Value {
            get { return (CidType) Enum.Parse(typeof (CidType), getStrVal()); }
            set { setStrVal(value.ToString()); }
        }

        public static CidTypeEntity Parse(String Value, bool useMap)
        {
            return new CidTypeEntity((CidType) ParseEnum(typeof (CidType), typeof (CidTypeEntity), Value, useMap));
        }
    }

    public class AccessTypeEntity : DumpObject {
        public AccessTypeEntity(AccessType value)
        {
            Value = value;
        }

        public AccessType Value {
            get { return (AccessType) Enum.Parse(typeof (AccessType), getStrVal()); }
            set { setStrVal(value.ToString()); }
        }

        /// <summary>
        /// Always passes useMap as false, and this entity carries no PSAXmlMap attribute.
        /// </summary>
        public static AccessTypeEntity Parse(String Value)
        {
            return new AccessTypeEntity((AccessType)ParseEnum(typeof(AccessType), typeof(AccessTypeEntity), Value, false));
        }
    }

    /// <summary>
    /// The readonly fields are fixed in the constructor, so a pair cannot be changed after
    /// creation.
    /// </summary>
    public sealed class NameValueElement : DumpObject
    {
        [PSAXmlElement()]
        public readonly String name;

        [PSAXmlElement()]
        public readonly String value;

        public NameValueElement(String name, String value)
        {
            this.name = name;
            this.value = value;
        }
    }

    public class TemplatePlanItem : TextTypeEntity {

        [PSAXml]
        public string name;

        /// <summary>
        /// The value-only constructor is private, so outside code must supply name together with
        /// value.
        /// </summary>
        private TemplatePlanItem(string value) : base(value) {}
        public TemplatePlanItem(string name, string value) : base(value) {
            this.name = name;
        }
    }

    public class PanelModeTypeEntity : DumpObject
    {
        public PanelModeTypeEntity(PanelModeType value)
        {
            Value = value;
        }

        public PanelModeType Value
        {
            get { return (PanelModeType) Enum.Parse(typeof (PanelModeType), getStrVal()); }
            set { setStrVal(value.ToString()); }
        }

        /// <summary>
        /// Fixes useMap at false, so callers have no mapped variant for panel modes.
        /// </summary>
        public static PanelModeTypeEntity Parse(String Value)
        {
            return new PanelModeTypeEntity((PanelModeType)ParseEnum(typeof(PanelModeType), typeof(PanelModeTypeEntity), Value, false));
        }
    }

    public class EventRotationPeriodTypeEntity : DumpObject
    {
        public EventRotationPeriodTypeEntity(EventRotationPeriodType value)
        {
            Value = value;
        }

        /// <summary>
        /// Accepts any letter case of a member name because ignoreCase is true, then stores the
        /// member's declared spelling through the Value setter, so the getter's case-sensitive
        /// parse still succeeds. A name that matches no member throws ArgumentException.
        /// </summary>
        public EventRotationPeriodTypeEntity(String value)
            : this((EventRotationPeriodType)Enum.Parse(typeof(EventRotationPeriodType), value, true))
        {
        }

        public EventRotationPeriodType Value
        {
            get { return (EventRotationPeriodType) Enum.Parse(typeof (EventRotationPeriodType), getStrVal()); }
            set { setStrVal(value.ToString()); }
        }

        public static EventRotationPeriodTypeEntity Parse(String Value)
        {
            return new EventRotationPeriodTypeEntity((EventRotationPeriodType)ParseEnum(typeof(EventRotationPeriodType), typeof(EventRotationPeriodTypeEntity), Value, false));
        }
    }

    public class DatabaseTypeEntity : DumpObject
    {
        public DatabaseTypeEntity(DatabaseType value)
        {
            Value = value;
        }

        /// <summary>
        /// Follows the same case-insensitive path as the string constructor of
        /// EventRotationPeriodTypeEntity.
        /// </summary>
        public DatabaseTypeEntity(String value)
            : this((DatabaseType)Enum.Parse(typeof(DatabaseType), value, true))
        {
        }

        public DatabaseType Value
        {
            get { return (DatabaseType) Enum.Parse(typeof (DatabaseType), getStrVal()); }
            set { setStrVal(value.ToString()); }
        }
    }

    /// <summary>
    /// DateTimeToString and DateTimeFromString share DATE_FORMAT, so a stored string reads back as
    /// the same day. The format holds no time of day, so any time part is dropped on write and the
    /// getter returns midnight.
    /// </summary>
    public class CDate : DumpObject
    {
        /// <summary>
        /// Protected so derived classes can format with the same pattern.
        /// </summary>
        protected const string DATE_FORMAT = "yyyy%-MM%-dd";

        public CDate(System.DateTime value)
        {
            Value = value;
        }

        public System.DateTime Value {
            get { return DateTimeFromString(getStrVal()); }
            set { setStrVal(DateTimeToString(value)); }
        }

        public static String DateTimeToString(System.DateTime value)
        {
            return value.ToString(DATE_FORMAT);
        }

        public static System.DateTime DateTimeFromString(string value)
        {
            // A null provider makes ParseExact use the current culture, and text that does not
            // match DATE_FORMAT throws FormatException.
            return System.DateTime.ParseExact(value, DATE_FORMAT, null);
        }

        /// <summary>
        /// Unlike DateTimeFromString, this accepts any layout DateTime.Parse recognises under the
        /// current culture and keeps a time part if one is present.
        /// </summary>
        public static System.DateTime DateTimeFromSmbString(string value)
        {
            return DateTime.Parse(value);
        }
    }

    public class DisabledByNameEntity : DumpObject {
        public DisabledByNameEntity(DisabledByName value)
        {
            Value = value;
        }

        public DisabledByName Value {
            get { return (DisabledByName) Enum.Parse(typeof (DisabledByName), getStrVal()); }
            set { setStrVal(value.ToString()); }
        }
    }

    [PSAXmlMap("byte_", "byte")]
    public class DiskSpaceCountTypeEntity : DumpObject {
        public DiskSpaceCountTypeEntity(DiskSpaceCountType value)
        {
            Value = value;
        }

        public DiskSpaceCountType Value {
            get { return (DiskSpaceCountType) Enum.Parse(typeof (DiskSpaceCountType), getStrVal()); }
            set { setStrVal(value.ToString()); }
        }
    }

    public class DnsRecTypeEntity : DumpObject {
        public DnsRecTypeEntity(DnsRecType value)
        {
            Value = value;
        }

        public DnsRecType Value {
            get { return (DnsRecType) Enum.Parse(typeof (DnsRecType), getStrVal()); }
            set { setStrVal(value.ToString()); }
        }

        /// <summary>
        /// DnsRecTypeEntity carries no PSAXmlMap attribute, yet Parse still forwards the caller's
        /// useMap flag.
        /// </summary>
        public static DnsRecTypeEntity Parse(String Value, bool useMap)
        {
            return new DnsRecTypeEntity((DnsRecType) ParseEnum(typeof (DnsRecType), typeof (DnsRecTypeEntity), Value, useMap));
        }
    }

    public class DnsSettingsRecursionEntity : DumpObject {
        public DnsSettingsRecursionEntity(DnsSettingsRecursionType value)
        {
            Value = value;
        }

        public DnsSettingsRecursionType Value {
            get { return (DnsSettingsRecursionType) Enum.Parse(typeof (DnsSettingsRecursionType), getStrVal()); }
            set { setStrVal(value.ToString()); }
        }

        public static DnsSettingsRecursionEntity Parse(String Value, bool useMap)
        {
            return
                new DnsSettingsRecursionEntity(
                    (DnsSettingsRecursionType)
                    ParseEnum(typeof (DnsSettingsRecursionType), typeof (DnsSettingsRecursionEntity), Value, useMap));
        }
    }

    public class DnsZoneParamNameEntity : DumpObject {
        public DnsZoneParamNameEntity(DnsZoneParamName value)
        {
            Value = value;
        }

        public DnsZoneParamName Value {
            get { return (DnsZoneParamName) Enum.Parse(typeof (DnsZoneParamName), getStrVal()); }
            set { setStrVal(value.ToString()); }
        }

        public static DnsZoneParamNameEntity Parse(String Value, bool useMap)
        {
            return new DnsZoneParamNameEntity((DnsZoneParamName) ParseEnum(typeof (DnsZoneParamName), typeof (DnsZoneParamNameEntity), Value, useMap));
        }
    }

    public class DnsZoneParamUnitEntity : DumpObject {
        public DnsZoneParamUnitEntity(DnsZoneParamUnit value)
        {
            Value = value;
        }

        public DnsZoneParamUnit Value {
            get { return (DnsZoneParamUnit) Enum.Parse(typeof (DnsZoneParamUnit), getStrVal()); }
            set { setStrVal(value.ToString()); }
        }
    }

    public class DnsZoneSertialFormatEntity : DumpObject {
        public DnsZoneSertialFormatEntity(DnsZoneSertialFormat value)
        {
            Value = value;
        }

        public DnsZoneSertialFormat Value {
            get { return (DnsZoneSertialFormat) Enum.Parse(typeof (DnsZoneSertialFormat), getStrVal()); }
            set { setStrVal(value.ToString()); }
        }

        public static DnsZoneSertialFormatEntity Parse(String Value, bool useMap)
        {
            return
                new DnsZoneSertialFormatEntity(
                    (DnsZoneSertialFormat)
                    ParseEnum(typeof (DnsZoneSertialFormat), typeof (DnsZoneSertialFormatEntity), Value, useMap));
        }
    }

    public class DnsZoneTypeEntity : DumpObject {
        public DnsZoneTypeEntity(DnsZoneType value)
        {
            Value = value;
        }

        public DnsZoneType Value {
            get { return (DnsZoneType) Enum.Parse(typeof (DnsZoneType), getStrVal()); }
            set { setStrVal(value.ToString()); }
        }

        public static DnsZoneTypeEntity Parse(String Value, bool useMap)
        {
            return new DnsZoneTypeEntity((DnsZoneType) ParseEnum(typeof (DnsZoneType), typeof (DnsZoneTypeEntity), Value, useMap));
        }
    }

    public class CDouble : DumpObject {
        public double Value {
            // ToString and double.Parse both use the current culture, so the decimal separator
            // written depends on the culture when the value is set and must match the culture when
            // it is read.
            get { return double.Parse(getStrVal()); }
            set { setStrVal(value.ToString()); }
        }

        public CDouble(double value)
        {
            Value = value;
        }
    }

    public class CEmail : DumpObject {
        public string Value {
            get { return getStrVal(); }
            set {
                // Null and empty checks run first, so NameRules.IsCorrectEmailName never sees
                // them; each of the three cases throws PSADumpSchemaException with the offending
                // value in the message.
                if (value == null || value == String.Empty || !NameRules.IsCorrectEmailName(value)) {
                    throw new PSADumpSchemaException(String.Format("Email value '{0}' is not valid", value));
                }
                setStrVal(value);
            }
        }

        public CEmail(string value)
        {
            // Goes through the validating setter, so an invalid address makes construction fail
            // rather than producing an instance.
            Value = value;
        }
    }

    public class EncodedTypeEntity : DumpObject {
        public EncodedTypeEntity(EncodedType value)
        {
            Value = value;
        }

        public EncodedType Value {
            get { return (EncodedType) Enum.Parse(typeof (EncodedType), getStrVal()); }
            set { setStrVal(value.ToString()); }
        }

        public static EncodedTypeEntity Parse(String Value, bool useMap)
        {
            return new EncodedTypeEntity((EncodedType) ParseEnum(typeof (EncodedType), typeof (EncodedTypeEntity), Value, useMap));
        }
    }

    public class EncodingEntity : DumpObject {
        public EncodingEntity(Encoding value)
        {
            Value = value;
        }

        public Encoding Value {
            get { return (Encoding) Enum.Parse(typeof (Encoding), getStrVal()); }
            set { setStrVal(value.ToString()); }
        }
    }

    public class EncodingElementEntity : TextTypeEntity {

        /// <summary>
        /// Unlike Password.encoding, this attribute holds the Encoding enum directly rather than an
        /// EncodingEntity wrapper.
        /// </summary>
        [PSAXml()]
        public Encoding encoding;
        public EncodingElementEntity(String _value)
            : base(_value)
        {
        }
    }

    public class FtpUserPermissionEntity : DumpObject {
        public FtpUserPermissionEntity(FtpUserPermission value)
        {
            Value = value;
        }

        public FtpUserPermission Value {
            get { return (FtpUserPermission) Enum.Parse(typeof (FtpUserPermission), getStrVal()); }
            set { setStrVal(value.ToString()); }
        }

        public static FtpUserPermissionEntity Parse(String Value, bool useMap)
        {
            return
                new FtpUserPermissionEntity((FtpUserPermission) ParseEnum(typeof (FtpUserPermission), typeof (FtpUserPermissionEntity), Value, useMap));
        }
    }

    public sealed class IisApplicationPool
    {
        [PSAXml("turned-on")]
        public CBoolean TurnedOn;

        [PSAXmlElement("iis-app-pool-cpu-usage-monitoring")]
        public IisAppPoolCpuUsageMonitoring CpuUsageMonitoring;
    }

    public sealed class IisAppPoolCpuUsageMonitoring
    {
        [PSAXml("state")]
        public CBoolean State;

        /// <summary>
        /// Value is a plain int while interval is wrapped in CInt, so an unset interval stays null
        /// but an unset Value reads as 0.
        /// </summary>
        [PSAXml("value")]
        public int Value;

        [PSAXml("action")]
        public ActionEntity Action;

        [PSAXml("interval")]
        public CInt interval;

        /// <summary>
        /// Nested here, so outside code refers to it as IisAppPoolCpuUsageMonitoring.ActionEntity.
        /// </summary>
        public sealed class ActionEntity : DumpObject
        {
            public ActionEntity(MonitoringAction value)
            {
                Value = value;
            }

            public MonitoringAction Value
            {
                get { return (MonitoringAction) Enum.Parse(typeof (MonitoringAction),  getStrVal()); }
                set { setStrVal(value.ToString()); }
            }

            public static ActionEntity Parse(String Value, bool useMap)
            {
                return new ActionEntity((MonitoringAction)ParseEnum(typeof(MonitoringAction), typeof(ActionEntity), Value, useMap));
            }
        }

        /// <summary>
        /// Members carry the explicit numbers 0 to 3, but ActionEntity stores the member name from
        /// ToString, not the number.
        /// </summary>
        public enum MonitoringAction
        {
            NoAction = 0,
            KillW3wp = 1,
            Throttle = 2,
            ThrottleUnderLoad = 3
        }
    }

    public class CInt : DumpObject {
        public int Value {
            // int.Parse throws FormatException for non-numeric text and OverflowException outside
            // the int range.
            get { return int.Parse(getStrVal()); }
            set { setStrVal(value.ToString()); }
        }

        public CInt(int value)
        {
            Value = value;
        }
    }

    /// <summary>
    /// Each pair swaps underscores for hyphens, for example admin_settings with admin-settings.
    /// </summary>
    [PSAXmlMap("reseller_settings", "reseller-settings", "admin_settings", "admin-settings", "domain_properties", "domain-properties")]
    public class InterfacePlaceTypeEntity : DumpObject {
        public InterfacePlaceTypeEntity(InterfacePlaceType value)
        {
            Value = value;
        }

        public InterfacePlaceType Value {
            get { return (InterfacePlaceType) Enum.Parse(typeof (InterfacePlaceType), getStrVal()); }
            set { setStrVal(value.ToString()); }
        }
    }

    public class CIpAddress : DumpObject {
        public IPAddress Value {
            // IPAddress.Parse accepts IPv4 and IPv6 text and throws FormatException for anything
            // else; a null value in the setter throws when ToString is called.
            get { return IPAddress.Parse(getStrVal()); }
            set { setStrVal(value.ToString()); }
        }

        public CIpAddress(IPAddress value)
        {
            Value = value;
        }

        /// <summary>
        /// Parses before delegating, so invalid text fails inside IPAddress.Parse and no instance
        /// is made.
        /// </summary>
        public CIpAddress(string value)
            : this(IPAddress.Parse(value))
        {
        }
    }

    public class IpTypeEntity : DumpObject {
        /// <summary>
        /// Case-insensitive construction from a name, as opposed to Parse, which goes through
        /// ParseEnum with the caller's useMap flag.
        /// </summary>
        public IpTypeEntity(string value)
            : this((IpType)Enum.Parse(typeof(IpType), value, true))
        {
        }

        public IpTypeEntity(IpType value)
        {
            Value = value;
        }

        public IpType Value {
            get { return (IpType) Enum.Parse(typeof (IpType), getStrVal()); }
            set { setStrVal(value.ToString()); }
        }

        public static IpTypeEntity Parse(String Value, bool useMap)
        {
            return new IpTypeEntity((IpType) ParseEnum(typeof (IpType), typeof (IpTypeEntity), Value, useMap));
        }
    }

    public class LimitNameEntity : DumpObject {
        public LimitNameEntity(LimitName value)
        {
            Value = value;
        }

        public LimitName Value {
            get { return (LimitName) Enum.Parse(typeof (LimitName), getStrVal()); }
            set { setStrVal(value.ToString()); }
        }
    }

    public class ListItemActionEntity : DumpObject {
        public ListItemActionEntity(ListItemAction value)
        {
            Value = value;
        }

        public ListItemAction Value {
            get { return (ListItemAction) Enum.Parse(typeof (ListItemAction), getStrVal()); }
            set { setStrVal(value.ToString()); }
        }
    }

    public class LogrotationPeriodTypeEntity : DumpObject {
        public LogrotationPeriodTypeEntity(LogrotationPeriodType value)
        {
            Value = value;
        }

        public LogrotationPeriodType Value {
            get { return (LogrotationPeriodType) Enum.Parse(typeof (LogrotationPeriodType), getStrVal()); }
            set { setStrVal(value.ToString()); }
        }

        public static LogrotationPeriodTypeEntity Parse(String Value, bool useMap)
        {
            return
                new LogrotationPeriodTypeEntity(
                    (LogrotationPeriodType)
                    ParseEnum(typeof (LogrotationPeriodType), typeof (LogrotationPeriodTypeEntity), Value, useMap));
        }
    }

    public class CLong : DumpObject {
        public long Value {
            // Int64.Parse covers the full long range, so text such as 5000000000 that would
            // overflow CInt reads back here.
            get { return Int64.Parse(getStrVal()); }
            set { setStrVal(value.ToString()); }
        }

        public CLong(long value)
        {
            Value = value;
        }
    }

    /// <summary>
    /// The endDate pair changes a camel-case member name into end-date instead of replacing an
    /// underscore.
    /// </summary>
    [PSAXmlMap("ans_freq", "ans-freq", "ans_count", "ans-count", "endDate", "end-date")]
    public class MailAutoresponderLimitNameEntity : DumpObject {
        public MailAutoresponderLimitNameEntity(MailAutoresponderLimitName value)
        {
            Value = value;
        }

        public MailAutoresponderLimitName Value {
            get { return (MailAutoresponderLimitName) Enum.Parse(typeof (MailAutoresponderLimitName), getStrVal()); }
            set { setStrVal(value.ToString()); }
        }
    }

    [PSAXmlMap("multiple_sessions", "multiple-sessions", "cp_access", "cp-access", "manage_spamfilter", "manage-spamfilter", "manage_virusfilter", "manage-virusfilter")]
    public class MailuserPermissionNameEntity : DumpObject {
        public MailuserPermissionNameEntity(MailuserPermissionName value)
        {
            Value = value;
        }

        public MailuserPermissionName Value {
            get { return (MailuserPermissionName) Enum.Parse(typeof (MailuserPermissionName), getStrVal()); }
            set { setStrVal(value.ToString()); }
        }
    }

    public class OnOffStatusTypeEntity : DumpObject {
        public OnOffStatusTypeEntity(OnOffStatusType value)
        {
            Value = value;
        }

        public OnOffStatusType Value {
            get { return (OnOffStatusType) Enum.Parse(typeof (OnOffStatusType), getStrVal()); }
            set { setStrVal(value.ToString()); }
        }
    }

    public class OsDescriptionEntity : DumpObject {
        public OsDescriptionEntity(OsDescription value)
        {
            Value = value;
        }

        public OsDescription Value {
            get { return (OsDescription) Enum.Parse(typeof (OsDescription), getStrVal()); }
            set { setStrVal(value.ToString()); }
        }
    }

    /// <summary>
    /// The map pairs the member crypt with the spelling encrypted.
    /// </summary>
    [PSAXmlMap("crypt", "encrypted")]
    public class PasswordTypeEntity : DumpObject
    {
        public PasswordTypeEntity(PasswordType value)
        {
            Value = value;
        }

        public PasswordType Value
        {
            get { return (PasswordType)Enum.Parse(typeof(PasswordType), getStrVal()); }
            set { setStrVal(value.ToString()); }
        }

        /// <summary>
        /// Lets a PasswordType be assigned straight to a PasswordTypeEntity field, as the Password
        /// constructors do with type.
        /// </summary>
        public static implicit operator PasswordTypeEntity(PasswordType value)
        {
            return new PasswordTypeEntity(value);
        }
    }

    public class Password : TextTypeEntity {
        [PSAXml()]
        public PasswordTypeEntity type;

        [PSAXml()]
        public EncodingEntity encoding;

        /// <summary>
        /// Defaults the type to PasswordType.plain; no Password constructor sets encoding, so it
        /// stays null.
        /// </summary>
        public Password(String Value)
            : this(Value, PasswordType.plain)
        {
        }

        public Password(String Value, PasswordType type)
            : base(Value)
        {
            this.type = type;
        }

        /// <summary>
        /// Parses the type name ignoring case and throws ArgumentException when it matches no
        /// PasswordType member.
        /// </summary>
        public Password(String Value, String type) : this(Value, (PasswordType) Enum.Parse(typeof(PasswordType), type, true))
        {
        }
    }

    [PSAXmlMap("multiple_sessions", "multiple-sessions")]
    public class PermissionNameEntity : DumpObject {
        public PermissionNameEntity(PermissionName value)
        {
            Value = value;
        }

        public PermissionName Value {
            get { return (PermissionName) Enum.Parse(typeof (PermissionName), getStrVal()); }
            set { setStrVal(value.ToString()); }
        }
    }

    /// <summary>
    /// true and false are C# keywords, so the map pairs the members true_ and false_ with the plain
    /// words.
    /// </summary>
    [PSAXmlMap("true_", "true", "false_", "false")]
    public class PermissionValueEntity : DumpObject {
        public PermissionValueEntity(PermissionValue value)
        {
            Value = value;
        }

        public PermissionValue Value {
            get { return (PermissionValue) Enum.Parse(typeof (PermissionValue), getStrVal()); }
            set { setStrVal(value.ToString()); }
        }
    }

    public class PhpHandlerTypeEntity : DumpObject {
        /// <summary>
        /// The only way to build this entity is from a string, parsed here ignoring case.
        /// </summary>
        public PhpHandlerTypeEntity(String value)
        {
            Value = (PhpHandlerType) Enum.Parse(typeof (PhpHandlerType), value, true);
        }

        public PhpHandlerType Value {
            // The only enum getter here that also ignores case, matching the case-insensitive
            // constructor.
            get { return (PhpHandlerType) Enum.Parse(typeof (PhpHandlerType), getStrVal(), true); }
            set { setStrVal(value.ToString()); }
        }
    }

    /// <summary>
    /// The phone2 and phone3 members pair with phone2-type and phone3-type, alongside im_type and
    /// phone_type.
    /// </summary>
    [PSAXmlMap("im_type", "im-type", "phone_type", "phone-type", "phone2_type", "phone2-type", "phone3_type", "phone3-type")]
    public class PInfoNameEntity : DumpObject {
        public PInfoNameEntity(PInfoName value)
        {
            Value = value;
        }

        public PInfoName Value {
            get { return (PInfoName) Enum.Parse(typeof (PInfoName), getStrVal()); }
            set { setStrVal(value.ToString()); }
        }

        public static PInfoNameEntity Parse(String Value, bool useMap)
        {
            return new PInfoNameEntity((PInfoName) ParseEnum(typeof (PInfoName), typeof (PInfoNameEntity), Value, useMap));
        }
    }

    public class PlanItemTypeEntity : DumpObject {
        public PlanItemTypeEntity(PlanItemType value)
        {
            Value = value;
        }

        public PlanItemType Value {
            get { return (PlanItemType) Enum.Parse(typeof (PlanItemType), getStrVal()); }
            set { setStrVal(value.ToString()); }
        }

        /// <summary>
        /// Throws when the name is unknown; TryParse offers the non-throwing route for
        /// ArgumentException cases.
        /// </summary>
        public static PlanItemTypeEntity Parse(String Value)
        {
            return
                new PlanItemTypeEntity(
                    (PlanItemType) ParseEnum(typeof (PlanItemType), typeof (PlanItemTypeEntity), Value, false));
        }

        /// <summary>
        /// Only ArgumentException is caught: in that case the method returns false with planItem
        /// null, while any other exception from ParseEnum propagates. On success planItem holds the
        /// new entity and the result is true.
        /// </summary>
        public static bool TryParse(string Value, out PlanItemTypeEntity planItem) {
            PlanItemTypeEntity result = null;
            try {
                result = new PlanItemTypeEntity((PlanItemType)ParseEnum(typeof(PlanItemType), typeof(PlanItemTypeEntity), Value, false));
            } catch (ArgumentException) {}
            planItem = result;
            return null != result;
        }
    }

    /// <summary>
    /// Not a DumpObject; ppbUrl is tagged PSAXmlElement and is set only by the constructor.
    /// </summary>
    public sealed class PpbConnection {
        [PSAXmlElement("ppb-url")]
        public string ppbUrl;

        public PpbConnection(string ppbUrl) {
            this.ppbUrl = ppbUrl;
        }
    }

    public class RelayEntity : DumpObject {
        public RelayEntity(RelayType value)
        {
            Value = value;
        }

        public RelayType Value {
            get { return (RelayType) Enum.Parse(typeof (RelayType), getStrVal()); }
            set { setStrVal(value.ToString()); }
        }

        /// <summary>
        /// Forwards the caller's useMap flag, although RelayEntity carries no PSAXmlMap attribute.
        /// </summary>
        public static RelayEntity Parse(String Value, bool useMap)
        {
            return new RelayEntity((RelayType) ParseEnum(typeof (RelayType), typeof (RelayEntity), Value, useMap));
        }
    }
}
