/*
 * Defines the enum-backed value elements and a few plain field holders of the dump schema. Most
 * classes here wrap one enum: the constructor assigns through the Value setter, which hands the
 * member name from ToString to setStrVal, and the getter turns the stored text back into the enum
 * with a case-sensitive Enum.Parse on every read. Static Parse helpers, where present, pass the
 * enum type, the entity type and a useMap flag to the inherited ParseEnum, then cast its result
 * and wrap it in a new entity. PSAXmlMap attributes list pairs of a member name and another
 * spelling.
 */
using System;
using System.Xml.Serialization;

using psabackupcommon;

namespace psadumpschema.Types {
    #region served types:AnonFtpLimitNameTypeEntity
    /// <summary>
    /// Description Anon Ftp Limit Name Type .
    /// </summary>
    public enum AnonFtpLimitNameType : int {
        /// <summary>
        /// Implicit int values follow the declared order: incoming_disk_quota 0, max_connections 1,
        /// bandwidth 2.
        /// </summary>
        incoming_disk_quota = 0,
        max_connections,
        bandwidth
    }

    /// <summary>
    /// Description attribute Anon Ftp Limit Name Type .
    /// </summary>
    [PSAXmlMap(new string[] { "incoming_disk_quota", "incoming-disk-quota", "max_connections", "max-connections" })]
    public class AnonFtpLimitNameTypeEntity : DumpObject {
        #region Constructors
        // The map attribute above pairs each underscored member with a hyphenated spelling.
        // bandwidth has no underscore and is not listed.
        public AnonFtpLimitNameTypeEntity( AnonFtpLimitNameType value )
        {
            // Because assignment goes through the setter, the stored text is the member name:
            // max_connections is kept as "max_connections", not as the hyphenated form.
            Value = value;
        }
        #endregion
        #region Public Properties
        /// <value>
        /// Description <see cref="AnonFtpLimitNameType"/> value, AnonFtpLimitNameTypeEntity is wrapper for this enum.
        /// </value>
        public AnonFtpLimitNameType Value {
            // This parse is case-sensitive. Enum.Parse also accepts a numeric string, so "2" reads
            // back as bandwidth.
            get { return (AnonFtpLimitNameType)Enum.Parse(typeof(AnonFtpLimitNameType), getStrVal()); }
            set { setStrVal(value.ToString()); }
        }
        #endregion
        #region Public Static Methods
        public static AnonFtpLimitNameTypeEntity Parse(string Value, bool useMap)
        {
            // ParseEnum receives the enum type, this entity type and the caller's useMap. Its
            // object result is cast to AnonFtpLimitNameType before a new entity is built around
            // it.
            return new AnonFtpLimitNameTypeEntity((AnonFtpLimitNameType)ParseEnum(typeof(AnonFtpLimitNameType), typeof(AnonFtpLimitNameTypeEntity), Value, useMap));
        }
        #endregion
    }
    #endregion
    #region served types:AnonFtpPermissionNameTypeEntity
    /// <summary>
    /// Type of anonftp user permissions.
    /// </summary>
    public enum AnonFtpPermissionNameType : int {
        /// <summary>
        /// Upload files.
        /// </summary>
        incoming_mkdir,
        /// <summary>
        /// Download.
        /// </summary>
        incoming_download
    }

    /// <summary>
    /// Type of anonftp permissions.
    /// </summary>
    [PSAXmlMap( new string[]{ "incoming_mkdir", "incoming-mkdir", "incoming_download", "incoming-download" } )]
    public class AnonFtpPermissionNameTypeEntity : DumpObject {
        /// <summary>
        /// </summary>
        /// <param name="value">New value of anon ftp user permissions.</param>
        public AnonFtpPermissionNameTypeEntity( AnonFtpPermissionNameType value )
        {
            // The setter keeps the underscored member name, so incoming_download is stored as
            // "incoming_download". The hyphenated spellings appear only in the map attribute.
            Value = value;
        }

        /// <summary>
        /// Type of user permissions.
        /// </summary>
        public AnonFtpPermissionNameType Value {
            // With no explicit values, incoming_mkdir is 0 and incoming_download is 1, so the text
            // "0" also parses, to incoming_mkdir. This class has no static Parse helper.
            get { return (AnonFtpPermissionNameType)Enum.Parse(typeof(AnonFtpPermissionNameType), getStrVal()); }
            set { setStrVal(value.ToString()); }
        }
    }
    #endregion
    #region served types:CBoolean
    #endregion
    #region served types:AccessTypeEntity
    /// <summary>
    /// Description Access Type .
    /// </summary>
    public enum AccessType : int {
        /// <summary>
        /// allow is 0 and deny is 1. AccessTypeEntity declares no map attribute.
        /// </summary>
        allow = 0,
        deny
    }

    /// <summary>
    /// Description asy.
    /// </summary>
    public class AccessTypeEntity : DumpObject {
        public AccessTypeEntity(AccessType value)
        {
            // The stored text is the bare member name, "allow" or "deny".
            Value = value;
        }
        /// <value>
        /// Description <see cref="AccessType"/> value.
        /// </value>
        public AccessType Value {
            get { return (AccessType)Enum.Parse(typeof(AccessType), getStrVal()); }
            set { setStrVal(value.ToString()); }
        }

        /// <summary>
        /// Parses static value.
        /// </summary>
        /// <param name="Value">String value to parse.</param>
        /// <returns> </returns>
        public static AccessTypeEntity Parse (string Value)
        {
            // useMap is fixed at false here, unlike most Parse helpers in this file, which take it
            // from the caller.
            return new AccessTypeEntity((AccessType) ParseEnum(typeof(AccessType), typeof(AccessTypeEntity), Value, false));
        }
    }
    #endregion
    #region served types:NameValueElement
    /// <summary>
    /// A name/value pair. Both fields are readonly, so they are fixed once the constructor has run.
    /// Both are marked as XML elements.
    /// </summary>
    public sealed class NameValueElement : DumpObject {
        [PSAXmlElement]
        public readonly string name;
        [PSAXmlElement]
        public readonly string value;

        /// <summary>
        /// The arguments are stored as given, with no check, so either one may end up null.
        /// </summary>
        public NameValueElement (string name, string value)
        {
            this.name = name;
            this.value = value;
        }
    }
    #endregion
    #region served types:TemplatePlanItem
    /// <summary>
    /// A text element that also carries a name. The name field is tagged PSAXml rather than
    /// PSAXmlElement, and the text itself goes to the TextTypeEntity base.
    /// </summary>
    public class TemplatePlanItem : TextTypeEntity {
        [PSAXml]
        public string name = null;

        /// <summary>
        /// This one-argument constructor is private, so outside code has to use the two-argument
        /// form and pass a name argument.
        /// </summary>
        private TemplatePlanItem (string value) : base(value)
        {
        }

        /// <summary>
        /// The base constructor takes value first, then name is set on top of it.
        /// </summary>
        public TemplatePlanItem (string name, string value) : base(value)
        {
            this.name = name;
        }
    }
    #endregion
    #region served types:PanelModeTypeEntity
    #endregion
    #region served types:EventRotationPeriodTypeEntity
    /// <summary>
    /// Byte-backed, with explicit values day 0, week 1 and month 2. The trailing comma adds no
    /// member.
    /// </summary>
    public enum EventRotationPeriodType : byte {
        day = 0x00,
        week = 0x01,
        month = 0x02,
    }

    public class EventRotationPeriodTypeEntity : DumpObject {
        #region Constructors
        public EventRotationPeriodTypeEntity(EventRotationPeriodType value)
        {
            // The setter stores the member name, so week is kept as "week".
            Value = value;
        }

        /// <summary>
        /// This parse ignores case, so "Month" and "MONTH" both give month. Unknown or null text
        /// throws before the enum constructor runs.
        /// </summary>
        public EventRotationPeriodTypeEntity(string value) : this( (EventRotationPeriodType)Enum.Parse(typeof(EventRotationPeriodType), value, true) )
        {}
        #endregion
        #region Public Properties
        public EventRotationPeriodType Value {
            // The read is case-sensitive, which matches the exact member name that this setter
            // writes.
            get { return (EventRotationPeriodType)Enum.Parse(typeof(EventRotationPeriodType), getStrVal()); }
            set { setStrVal(value.ToString()); }
        }
        #endregion
        #region Public Static Methods
        public static EventRotationPeriodTypeEntity Parse(string Value)
        {
            // useMap is fixed at false, and this class declares no map attribute.
            return new EventRotationPeriodTypeEntity((EventRotationPeriodType)ParseEnum(typeof(EventRotationPeriodType), typeof(EventRotationPeriodTypeEntity), Value, false));
        }

        #endregion
    }
    #endregion
    #region served types:CDate
    #endregion
    #region served types:DisabledByNameEntity
    /// <summary>
    /// Description for DisabledByNameEntity.
    /// </summary>
    public enum DisabledByName {
        /// <summary>
        /// No explicit values are given: domadm 0, parent 1, admin 2, client 3, reseller 4, expired
        /// 5.
        /// </summary>
        domadm,
        parent,
        admin,
        client,
        reseller,
        expired
    }

    /// <summary>
    /// DisabledByNameEntity class.
    /// </summary>
    public class DisabledByNameEntity : DumpObject {
        /// <summary>
        /// Initializes instance.
        /// </summary>
        /// <param name="value">Description for <c>DisabledByName</c> value.</param>
        public DisabledByNameEntity(DisabledByName value)
        {
            // There is no Parse helper, so values only come in as enum members through this
            // constructor or the setter.
            Value = value;
        }

        /// <value>
        /// Description <c>DisabledByName</c> value.
        /// </value>
        public DisabledByName Value {
            // Non-numeric text that is not one of the six member names makes Enum.Parse throw
            // ArgumentException.
            get { return (DisabledByName)Enum.Parse(typeof(DisabledByName), getStrVal()); }
            set { setStrVal(value.ToString()); }
        }
    }
    #endregion
    #region served types:DiskSpaceCountTypeEntity
    /// <summary>
    /// Description <see cref="DiskSpaceCountTypeEntity"/>.
    /// </summary>
    public enum DiskSpaceCountType : int {
        /// <summary>
        /// byte is a C# keyword, so the member is byte_ (0), followed by block (1). The map pairs
        /// byte_ with the plain spelling "byte".
        /// </summary>
        byte_ = 0,
        block
    }

    /// <summary>
    /// Description for <see cref="DiskSpaceCountTypeEntity"/>.
    /// </summary>
    [PSAXmlMap(new string[]{"byte_", "byte"})]
    public class DiskSpaceCountTypeEntity : DumpObject {
        /// <summary>
        /// Initializes instance.
        /// </summary>
        /// <param name="value">Value getting with properties Value.</param>
        public DiskSpaceCountTypeEntity(DiskSpaceCountType value)
        {
            // The stored text is "byte_" for byte_, since the setter writes the enum name rather
            // than the mapped spelling.
            Value = value;
        }

        /// <value>
        /// Description <see cref="DiskSpaceCountType"/>.
        /// </value>
        public DiskSpaceCountType Value {
            // The read expects "byte_" or "block" exactly; "byte" on its own throws.
            get { return (DiskSpaceCountType)Enum.Parse(typeof(DiskSpaceCountType), getStrVal()); }
            set { setStrVal(value.ToString()); }
        }
    }
    #endregion
    #region served types:DnsRecTypeEntity
    /// <summary>
    /// Implicit values in order: A 0, AAAA 1, NS 2, MX 3, CNAME 4, PTR 5, TXT 6, master 7, SRV 8,
    /// AXFR 9, DS 10, CAA 11.
    /// </summary>
    public enum DnsRecType : int {
        A = 0,
        AAAA,
        NS,
        MX,
        CNAME,
        PTR,
        TXT,
        master,
        SRV,
        AXFR,
        DS,
        CAA
    }

    public class DnsRecTypeEntity : DumpObject {
        #region Constructors
        public DnsRecTypeEntity( DnsRecType value )
        {
            // The stored text is the member name with its case intact, for example "CNAME".
            Value = value;
        }
        #endregion
        #region Public Properties
        /// <value>
        /// Description <see cref="DnsRecType"/> value, DnsRecTypeEntity is wrapper for this enum.
        /// </value>
        public DnsRecType Value {
            // The read is case-sensitive, so "mx" throws while "MX" parses.
            get { return (DnsRecType)Enum.Parse(typeof(DnsRecType), getStrVal()); }
            set { setStrVal(value.ToString()); }
        }
        #endregion
        #region Public Static Methods
        /// <summary>
        /// useMap comes from the caller, though DnsRecTypeEntity declares no map attribute.
        /// </summary>
        public static DnsRecTypeEntity Parse(string Value, bool useMap)
        {
            return new DnsRecTypeEntity((DnsRecType)ParseEnum(typeof(DnsRecType), typeof(DnsRecTypeEntity), Value, useMap));
        }
        #endregion
    }
    #endregion
    #region served types:DnsSettingsRecursionEntity
    /// <summary>
    /// any is 0, localnets 1 and localhost 2. The trailing comma adds no member.
    /// </summary>
    public enum DnsSettingsRecursionType : int {
        any = 0,
        localnets,
        localhost,
    }

    public class DnsSettingsRecursionEntity : DumpObject {
        #region Constructors
        public DnsSettingsRecursionEntity(DnsSettingsRecursionType value)
        {
            Value = value;
        }
        #endregion
        #region Public Properties
        /// <value>
        /// Description <see cref="DnsSettingsRecursionType"/> value, DnsSettingsRecursionEntity is wrapper for this enum.
        /// </value>
        public DnsSettingsRecursionType Value {
            // The stored member name is read back exactly, for example "localnets".
            get { return (DnsSettingsRecursionType)Enum.Parse(typeof(DnsSettingsRecursionType), getStrVal()); }
            set { setStrVal(value.ToString()); }
        }
        #endregion
        #region Public Static Methods
        /// <summary>
        /// The useMap flag is forwarded to ParseEnum even though this class declares no map
        /// attribute.
        /// </summary>
        public static DnsSettingsRecursionEntity Parse(string Value, bool useMap)
        {
            return new DnsSettingsRecursionEntity((DnsSettingsRecursionType)ParseEnum(typeof(DnsSettingsRecursionType), typeof(DnsSettingsRecursionEntity), Value, useMap));
        }
        #endregion
    }
    #endregion
    #region served types:DnsZoneParamNameEntity
    /// <summary>
    /// Description Dns Zone Param Name .
    /// </summary>
    public enum DnsZoneParamName : int {
        /// <summary>
        /// Values follow the declared order: ttl 0, refresh 1, retry 2, expire 3, minimum 4.
        /// </summary>
        ttl = 0,
        refresh,
        retry,
        expire,
        minimum
    }

    public class DnsZoneParamNameEntity : DumpObject {
        #region Constructors
        public DnsZoneParamNameEntity( DnsZoneParamName value )
        {
            Value = value;
        }
        #endregion
        #region Public Properties
        /// <value>
        /// Description <see cref="DnsZoneParamName"/> value, DnsZoneParamNameEntity is wrapper for this enum.
        /// </value>
        public DnsZoneParamName Value {
            // The read is case-sensitive, so "TTL" throws while "ttl" parses.
            get { return (DnsZoneParamName)Enum.Parse(typeof(DnsZoneParamName), getStrVal()); }
            set { setStrVal(value.ToString()); }
        }
        #endregion
        #region Public Static Methods
        /// <summary>
        /// The result of ParseEnum is cast to DnsZoneParamName and wrapped. useMap is taken from
        /// the caller.
        /// </summary>
        public static DnsZoneParamNameEntity Parse(string Value, bool useMap)
        {
            return new DnsZoneParamNameEntity((DnsZoneParamName)ParseEnum(typeof(DnsZoneParamName), typeof(DnsZoneParamNameEntity), Value, useMap));
        }
        #endregion
    }
    #endregion
    #region served types:DnsZoneParamUnit
    /// <summary>
    /// Description Dns Zone Param Unit .
    /// </summary>
    public enum DnsZoneParamUnit {
        /// <summary>
        /// second is 0 through weeks at 4. Only the first member is singular, and reads match names
        /// exactly, so "seconds" throws.
        /// </summary>
        second = 0,
        minutes,
        hours,
        days,
        weeks
    }

    /// <summary>
    /// There is no Parse helper, so this entity can only be built from an enum value.
    /// </summary>
    public class DnsZoneParamUnitEntity : DumpObject {
        #region Constructors
        public DnsZoneParamUnitEntity( DnsZoneParamUnit value )
        {
            Value = value;
        }
        #endregion
        #region Public Properties
        /// <value>
        /// Description <see cref="DnsZoneParamUnit"/> value, DnsZoneParamUnitEntity is wrapper for this enum.
        /// </value>
        public DnsZoneParamUnit Value {
            get { return (DnsZoneParamUnit)Enum.Parse(typeof(DnsZoneParamUnit), getStrVal()); }
            set { setStrVal(value.ToString()); }
        }
        #endregion
    }
    #endregion
    #region served types:DnsZoneSertialFormat
    /// <summary>
    /// Description Dns Zone Sertial Format .
    /// </summary>
    public enum DnsZoneSertialFormat : int {
        /// <summary>
        /// UNIXTIMESTAMP is 0 and YYYYMMDDNN is 1. Both names are stored in upper case and must be
        /// read back in the same case.
        /// </summary>
        UNIXTIMESTAMP = 0,
        YYYYMMDDNN
    }

    /// <summary>
    /// Description DnsZoneSertialFormatEntity .
    /// </summary>
    public class DnsZoneSertialFormatEntity : DumpObject {
        #region Constructors
        public DnsZoneSertialFormatEntity(DnsZoneSertialFormat value)
        {
            Value = value;
        }
        #endregion
        #region Public Properties
        /// <value>
        /// Description <see cref="DnsZoneSertialFormat"/> value, DnsZoneSertialFormatEntity is wrapper for this enum.
        /// </value>
        public DnsZoneSertialFormat Value {
            get { return (DnsZoneSertialFormat)Enum.Parse(typeof(DnsZoneSertialFormat), getStrVal()); }
            set { setStrVal(value.ToString()); }
        }
        #endregion
        #region Public Static Methods
        /// <summary>
        /// useMap is forwarded although no map attribute is declared on this class.
        /// </summary>
        public static DnsZoneSertialFormatEntity Parse(string Value, bool useMap)
        {
            return new DnsZoneSertialFormatEntity((DnsZoneSertialFormat)ParseEnum(typeof(DnsZoneSertialFormat), typeof(DnsZoneSertialFormatEntity), Value, useMap));
        }
        #endregion
    }
    #endregion
    #region served types:DnsZoneTypeEntity
    /// <summary>
    /// Description Dns Zone Type .
    /// </summary>
    public enum DnsZoneType : int {
        /// <summary>
        /// master is 0 and slave is 1.
        /// </summary>
        master = 0,
        slave
    }

    /// <summary>
    /// Description asy.
    /// </summary>
    public class DnsZoneTypeEntity : DumpObject {
        public DnsZoneTypeEntity(DnsZoneType value)
        {
            Value = value;
        }
        /// <value>
        /// Description <see cref="DnsZoneType"/> value.
        /// </value>
        public DnsZoneType Value {
            // Reads parse the stored member name, "master" or "slave", case-sensitively.
            get { return (DnsZoneType)Enum.Parse(typeof(DnsZoneType), getStrVal()); }
            set { setStrVal(value.ToString()); }
        }

        /// <summary>
        /// Parses static value.
        /// </summary>
        /// <param name="Value">String value to parse.</param>
        /// <returns> </returns>
        public static DnsZoneTypeEntity Parse (string Value, bool useMap)
        {
            // The caller's useMap goes to ParseEnum along with both types, and the result is cast
            // back to DnsZoneType.
            return new DnsZoneTypeEntity((DnsZoneType) ParseEnum(typeof(DnsZoneType), typeof(DnsZoneTypeEntity), Value, useMap));
        }
    }
    #endregion
    #region served types:EmailEntity
    #endregion
    #region served types:EmptyTypeEntity
    #endregion
    #region served types:EncodedTypeEntity
    /// <summary>
    /// Description Encoded Type .
    /// </summary>
    public enum EncodedType : int {
        /// <summary>
        /// yes is 0 and no is 1, so the numeric text "0" would also read back as yes.
        /// </summary>
        yes = 0,
        no
    }

    /// <summary>
    /// Description EncodedTypeEntity .
    /// </summary>
    public class EncodedTypeEntity : DumpObject {
        #region Constructors
        public EncodedTypeEntity(EncodedType value)
        {
            Value = value;
        }
        #endregion
        #region Public Properties
        /// <value>
        /// Description <see cref="EncodedType"/> value; EncodedTypeEntity is wrapper for this enum.
        /// </value>
        public EncodedType Value {
            // The setter writes "yes" or "no", and the getter expects exactly that case.
            get { return (EncodedType)Enum.Parse(typeof(EncodedType), getStrVal()); }
            set { setStrVal(value.ToString()); }
        }
        #endregion

        #region Public Static Methods
        public static EncodedTypeEntity Parse(string Value, bool useMap)
        {
            // Parse forwards useMap, though EncodedTypeEntity declares no map attribute.
            return new EncodedTypeEntity((EncodedType)ParseEnum(typeof(EncodedType), typeof(EncodedTypeEntity), Value, useMap));
        }
        #endregion
    }
    #endregion
    #region served types:IisApplicationPool
    /// <summary>
    /// Holds application pool settings. TurnedOn is tagged PSAXml under "turned-on", and the CPU
    /// monitoring block is tagged PSAXmlElement under its own name.
    /// </summary>
    public sealed class IisApplicationPool {
        [PSAXml("turned-on")]
        public CBoolean TurnedOn;

        /// <summary>
        /// CpuUsageMonitoring starts null and stays that way until it is assigned.
        /// </summary>
        [PSAXmlElement("iis-app-pool-cpu-usage-monitoring")]
        public IisAppPoolCpuUsageMonitoring CpuUsageMonitoring = null;
    }
    #endregion
    #region served types:IisAppPoolCpuUsageMonitoring
    /// <summary>
    /// CPU usage monitoring settings, held in four fields, each tagged PSAXml with a lower-case
    /// name.
    /// </summary>
    public sealed class IisAppPoolCpuUsageMonitoring {
        /// <summary>
        /// NoAction is 0, KillW3wp 1, Throttle 2 and ThrottleUnderLoad 3. The semicolon after the
        /// enum's closing brace is allowed and has no effect.
        /// </summary>
        public enum MonitoringAction {
            NoAction = 0,
            KillW3wp,
            Throttle,
            ThrottleUnderLoad,
        };

        [PSAXml("state")]
        public CBoolean State;

        /// <summary>
        /// Value is a plain int, while interval is a CInt, which keeps its number as text.
        /// </summary>
        [PSAXml("value")]
        public int Value;

        [PSAXml("action")]
        public ActionEntity Action; // throttle or throttleUnderLoad or noAction or KillW3wp

        [PSAXml("interval")]
        public CInt interval;

        /// <summary>
        /// A nested wrapper for MonitoringAction, built the same way as the top-level enum
        /// entities.
        /// </summary>
        public sealed class ActionEntity : DumpObject {
            public ActionEntity(IisAppPoolCpuUsageMonitoring.MonitoringAction value)
            {
                Value = value;
            }
            /// <value>
            /// Description <see cref="MonitoringAction"/> value.
            /// </value>
            public IisAppPoolCpuUsageMonitoring.MonitoringAction Value
            {
                // Inside the nested class, typeof(MonitoringAction) names the same enclosing enum
                // that the cast spells out in full. The stored text is the exact member name, for
                // example "ThrottleUnderLoad".
                get { return (IisAppPoolCpuUsageMonitoring.MonitoringAction)Enum.Parse(typeof(MonitoringAction), getStrVal()); }
                set { setStrVal(value.ToString()); }
            }

            /// <summary>
            /// Parses static value.
            /// </summary>
            /// <param name="Value">String value to parse.</param>
            /// <returns> </returns>
            public static IisAppPoolCpuUsageMonitoring.ActionEntity Parse(string Value, bool useMap)
            {
                // The caller's useMap is forwarded. ActionEntity declares no map attribute.
                return new IisAppPoolCpuUsageMonitoring.ActionEntity((IisAppPoolCpuUsageMonitoring.MonitoringAction)ParseEnum(typeof(IisAppPoolCpuUsageMonitoring.MonitoringAction), typeof(IisAppPoolCpuUsageMonitoring.ActionEntity), Value, useMap));
            }
        }
    }
    #endregion
    #region served types:CInt
    #endregion
    #region served types:InterfacePlaceTypeEntity
    #endregion
    #region served types:CIpAddress
    /// <summary>
    /// Wraps an IP address as its text form. Each read parses that text again, so it returns a new
    /// IPAddress object rather than the one passed in.
    /// </summary>
    public class CIpAddress : DumpObject {
        /// <param name="value">Element value.</param>
        public CIpAddress( System.Net.IPAddress value )
        {
            Value = value;
        }

        /// <param name="value">
        /// String representation of element value.
        /// </param>
        public CIpAddress( string value )
         : this(System.Net.IPAddress.Parse(value))
        {
        }

        /// <summary>Element value.</summary>
        public System.Net.IPAddress Value {
            // IPAddress.Parse throws FormatException for text it cannot read. Text written by the
            // setter above parses back.
            get { return System.Net.IPAddress.Parse(getStrVal()); }
            set { setStrVal(value.ToString()); }
        }
    }
    #endregion
    #region served types:IpTypeEntity
    #endregion
    #region served types:ListItemActionEntity
    #endregion
    #region served types:LogrotationPeriodTypeEntity
    #endregion
    #region served types:MailAutoresponderLimitNameEntity
    /// <summary>
    /// Description Mail Autoresponder Limit Name .
    /// </summary>
    public enum MailAutoresponderLimitName : int {
        /// <summary>
        /// ans_freq is 0, ans_count 1 and endDate 2. The map pairs each with a hyphenated spelling,
        /// for example endDate with "end-date".
        /// </summary>
        ans_freq = 0,
        ans_count,
        endDate
    }

    /// <summary>
    /// Description attribute Mail Autoresponder Limit Name .
    /// </summary>
    [PSAXmlMap(new string[]{"ans_freq", "ans-freq", "ans_count", "ans-count", "endDate", "end-date"})]
    public class MailAutoresponderLimitNameEntity : DumpObject {
        #region Constructors
        public MailAutoresponderLimitNameEntity( MailAutoresponderLimitName value )
        {
            // This entity has no Parse helper. The setter stores the member name, so endDate is
            // kept as "endDate".
            Value = value;
        }
        #endregion
        #region Public Properties
        /// <value>
        /// Description <see cref="MailAutoresponderLimitName"/> value, MailAutoresponderLimitNameEntity is wrapper for this enum.
        /// </value>
        public MailAutoresponderLimitName Value {
            get { return (MailAutoresponderLimitName)Enum.Parse(typeof(MailAutoresponderLimitName), getStrVal()); }
            set { setStrVal(value.ToString()); }
        }
        #endregion

    }
    #endregion
    #region served types:MailuserPermissions
    #endregion
    #region served types:OnOffStatusTypeEntity
    /// <summary>
    /// Description On Off Status Type .
    /// </summary>
    public enum OnOffStatusType : int {
        /// <summary>
        /// on is 0 and off is 1. There is no Parse helper and no map attribute.
        /// </summary>
        on = 0,
        off
    }

    /// <summary>
    /// Description OnOffStatusTypeEntity .
    /// </summary>
    public class OnOffStatusTypeEntity : DumpObject {
        #region Constructors
        public OnOffStatusTypeEntity(OnOffStatusType value)
        {
            Value = value;
        }
        #endregion
        #region Public Properties
        /// <value>
        /// Description <see cref="OnOffStatusType"/> value, OnOffStatusTypeEntity is wrapper for this enum.
        /// </value>
        public OnOffStatusType Value {
            // The stored text is "on" or "off", read back case-sensitively.
            get { return (OnOffStatusType)Enum.Parse(typeof(OnOffStatusType), getStrVal()); }
            set { setStrVal(value.ToString()); }
        }
        #endregion
    }
    #endregion
    #region served types:OsTypeEntity
    #endregion
    #region served types:PermissionValueEntity
    /// <summary>
    /// Description Permission Value .
    /// </summary>
    public enum PermissionValue : int {
        /// <summary>
        /// true and false are C# keywords, hence true_ (0) and false_ (1). block, notify and normal
        /// follow as 2 to 4 and need no map entry.
        /// </summary>
        true_ = 0,
        false_,
        block,
        notify,
        normal
    }

    /// <summary>
    /// Description attribute Permission Value .
    /// </summary>
    [PSAXmlMap(new string[]{"true_", "true", "false_", "false"})]
    public class PermissionValueEntity : DumpObject {
        #region Constructors
        public PermissionValueEntity( PermissionValue value )
        {
            // The stored text keeps the underscore, so true_ is kept as "true_" rather than
            // "true".
            Value = value;
        }
        #endregion
        #region Public Properties
        /// <value>
        /// Description <see cref="PermissionValue"/> value, PermissionValueEntity is wrapper for this enum.
        /// </value>
        public PermissionValue Value {
            get { return (PermissionValue)Enum.Parse(typeof(PermissionValue), getStrVal()); }
            set { setStrVal(value.ToString()); }
        }
        #endregion
    }
    #endregion
    #region served types:PhpHandlerTypeEntity
    #endregion
    #region served types:PInfoNameEntity
    /// <summary>
    /// Description for PInfoName.
    /// </summary>
    public enum PInfoName : int {
        /// <summary>
        /// Implicit values run from company 0 through name 10, then the obsolete members from im 11
        /// to phone3_type 18.
        /// </summary>
        company = 0,
        phone,
        fax,
        address,
        city,
        state,
        zip,
        country,
        locale,
        email,
        name,
        /// <summary>
        /// Obsolete only makes the compiler warn where code names these members. Enum.Parse from a
        /// string still accepts them, and they keep their numbers.
        /// </summary>
        [Obsolete]
        im,
        [Obsolete]
        im_type,
        [Obsolete]
        comment,
        [Obsolete]
        phone_type,
        [Obsolete]
        phone2,
        [Obsolete]
        phone2_type,
        [Obsolete]
        phone3,
        [Obsolete]
        phone3_type
    }

    /// <summary>
    /// Description for PInfoName.
    /// </summary>
    [PSAXmlMap(new string[]{"im_type", "im-type", "phone_type", "phone-type", "phone2_type", "phone2-type", "phone3_type", "phone3-type"})]
    public class PInfoNameEntity : DumpObject {
        #region Constructors
        // The map lists only the four members ending in _type, with hyphenated forms. im, comment,
        // phone2 and phone3 have no underscore and need none.
        public PInfoNameEntity( PInfoName value )
        {
            Value = value;
        }
        #endregion
        #region Public Properties
        /// <value>
        /// Description <see cref="PInfoName"/> value.
        /// </value>
        public PInfoName Value {
            // The read is case-sensitive, so "phone2_type" parses while "Phone2_Type" throws.
            get { return (PInfoName)Enum.Parse(typeof(PInfoName), getStrVal()); }
            set { setStrVal(value.ToString()); }
        }
        #endregion
        #region Public Static Methods
        public static PInfoNameEntity Parse(string Value, bool useMap)
        {
            // The caller's useMap is forwarded together with PInfoNameEntity, the class that
            // carries the map attribute.
            return new PInfoNameEntity((PInfoName)ParseEnum(typeof(PInfoName), typeof(PInfoNameEntity), Value, useMap));
        }
        #endregion
    }
    #endregion
    #region served types:PInfoType
    #endregion
    #region served types:PlanItemTypeEntity
    #endregion
    #region served types:PpbConnection
    /// <summary>
    /// Holds a single URL string, tagged with the element name "ppb-url".
    /// </summary>
    public sealed class PpbConnection {
        #region Constructors
        public PpbConnection (string ppbUrl)
        {
            // The field initializer runs before this body, so ppbUrl ends up holding the argument,
            // including null.
            this.ppbUrl = ppbUrl;
        }
        #endregion
        #region Public Fields
        /// <summary>
        /// Url for soappackageloader.
        /// </summary>
        [PSAXmlElement("ppb-url")]
        public string ppbUrl = null;
        #endregion
    }
    #endregion
    #region served types:RelayEntity
    /// <summary>
    /// Description Relay Type .
    /// </summary>
    public enum RelayType : int {
        /// <summary>
        /// open is 0, auth 1 and closed 2.
        /// </summary>
        open = 0,
        auth,
        closed
    }

    /// <summary>
    /// Description RelayEntity .
    /// </summary>
    public class RelayEntity : DumpObject {
        #region Constructors
        public RelayEntity(RelayType value)
        {
            Value = value;
        }
        #endregion
        #region Public Properties
        /// <value>
        /// Description <see cref="RelayType"/> value, RelayEntity is wrapper for this enum.
        /// </value>
        public RelayType Value {
            // The read accepts exactly the stored member name, for example "auth".
            get { return (RelayType)Enum.Parse(typeof(RelayType), getStrVal()); }
            set { setStrVal(value.ToString()); }
        }
        #endregion
        #region Public Static Methods
        public static RelayEntity Parse(string Value, bool useMap)
        {
            // useMap is forwarded, though RelayEntity declares no map attribute.
            return new RelayEntity((RelayType)ParseEnum(typeof(RelayType), typeof(RelayEntity), Value, useMap));
        }
        #endregion
    }
    #endregion
    #region served types:SpamassassinActionTypeEntity
    /// <summary>
    /// Description Spamassassin Action Type .
    /// </summary>
    public enum SpamassassinActionType : int {
        /// <summary>
        /// delete is 0, mark 1 and move 2. This entity has no Parse helper.
        /// </summary>
        delete = 0,
        mark,
        move
    }

    /// <summary>
    /// Description SpamassassinActionTypeEntity .
    /// </summary>
    public class SpamassassinActionTypeEntity : DumpObject {
        #region Constructors
        public SpamassassinActionTypeEntity(SpamassassinActionType value)
        {
            Value = value;
        }
        #endregion
        #region Public Properties
        /// <value>
        /// Description <see cref="SpamassassinActionType"/> value, SpamassassinActionTypeEntity is wrapper for this enum.
        /// </value>
        public SpamassassinActionType Value {
            // The stored member name is read back case-sensitively.
            get { return (SpamassassinActionType)Enum.Parse(typeof(SpamassassinActionType), getStrVal()); }
            set { setStrVal(value.ToString()); }
        }
        #endregion
    }
    #endregion
    #region served types:SubdomainHostingTypeEntity
    #endregion
    #region served types:TrafficDirectionEntity
    /// <summary>
    /// Description Traffic Direction .
    /// </summary>
    public enum TrafficDirection : int {
        /// <summary>
        /// in and out are C# keywords, so those members carry a trailing underscore: in_ 0, out_ 1,
        /// both 2. The map pairs them with the bare spellings.
        /// </summary>
        in_ = 0,
        out_,
        both
    }

    /// <summary>
    /// Description attribute Traffic Direction .
    /// </summary>
    [PSAXmlMap(new string[]{"in_", "in", "out_", "out"})]
    public class TrafficDirectionEntity : DumpObject {
        #region Constructors
        public TrafficDirectionEntity( TrafficDirection value )
        {
            Value = value;
        }
        #endregion
        #region Public Properties
        /// <value>
        /// Description <see cref="TrafficDirection"/> value, TrafficDirectionEntity is wrapper for this enum.
        /// </value>
        public TrafficDirection Value {
            // Reads need the underscored text, for example "out_", which is what the setter
            // writes; "out" alone throws here.
            get { return (TrafficDirection)Enum.Parse(typeof(TrafficDirection), getStrVal()); }
            set { setStrVal(value.ToString()); }
        }
        #endregion
        #region Public Static Methods
        public static TrafficDirectionEntity Parse(string Value, bool useMap)
        {
            // The caller's useMap is forwarded together with TrafficDirectionEntity, which carries
            // the in/out map attribute.
            return new TrafficDirectionEntity((TrafficDirection)ParseEnum(typeof(TrafficDirection), typeof(TrafficDirectionEntity), Value, useMap));
        }
        #endregion
    }
    #endregion
    #region served types:UrlOptionNameEntity
    /// <summary>
    /// Description Url Option Name .
    /// </summary>
    public enum UrlOptionName : int {
        /// <summary>
        /// Eight members numbered 0 to 7 in order. The map gives each one a hyphenated spelling,
        /// sixteen strings in all.
        /// </summary>
        domain_id = 0,
        domain_name,
        ftp_login,
        ftp_password,
        client_id,
        client_company_name,
        client_contact_name,
        client_email
    }

    /// <summary>
    /// Description attribute Url Option Name .
    /// </summary>
    [PSAXmlMap(new string[]{"domain_id", "domain-id", "domain_name", "domain-name", "ftp_login", "ftp-login", "ftp_password", "ftp-password", "client_id", "client-id", "client_company_name", "client-company-name", "client_contact_name", "client-contact-name", "client_email", "client-email"})]
    public class UrlOptionNameEntity : DumpObject {
        #region Constructors
        public UrlOptionNameEntity( UrlOptionName value )
        {
            // The Parse region is empty, so no method in this class reads the mapped spellings.
            Value = value;
        }
        #endregion
        #region Public Properties
        /// <value>
        /// Description <see cref="UrlOptionName"/> value, UrlOptionNameEntity is wrapper for this enum.
        /// </value>
        public UrlOptionName Value {
            get { return (UrlOptionName)Enum.Parse(typeof(UrlOptionName), getStrVal()); }
            set { setStrVal(value.ToString()); }
        }
        #endregion
        #region Public Static Methods
        #endregion
    }
    #endregion
    #region served types:VirusfilterPersonalTypeEntity
    /// <summary>
    /// Description Virusfilter Personal Type .
    /// </summary>
    public enum VirusfilterPersonalType : int {
        /// <summary>
        /// none is 0, both 1, in_ 2 and out_ 3. The map covers only the two underscored names.
        /// </summary>
        none = 0,
        both,
        in_,
        out_
    }

    /// <summary>
    /// Description attribute Virusfilter Personal Type .
    /// </summary>
    [PSAXmlMap(new string[]{"in_", "in", "out_", "out"})]
    public class VirusfilterPersonalTypeEntity : DumpObject {
        #region Constructors
        public VirusfilterPersonalTypeEntity(VirusfilterPersonalType value)
        {
            Value = value;
        }
        #endregion
        #region Public Properties
        /// <value>
        /// Description <see cref="VirusfilterPersonalType"/> value, VirusfilterPersonalTypeEntity is wrapper for this enum.
        /// </value>
        public VirusfilterPersonalType Value {
            // The stored text keeps the underscore, for example "in_".
            get { return (VirusfilterPersonalType)Enum.Parse(typeof(VirusfilterPersonalType), getStrVal()); }
            set { setStrVal(value.ToString()); }
        }
        #endregion

        #region Public Static Methods
        public static VirusfilterPersonalTypeEntity Parse(string Value, bool useMap)
        {
            // useMap is passed through along with this entity type, which carries the map
            // attribute above.
            return new VirusfilterPersonalTypeEntity((VirusfilterPersonalType)ParseEnum(typeof(VirusfilterPersonalType), typeof(VirusfilterPersonalTypeEntity), Value, useMap));
        }
        #endregion
    }
    #endregion
    #region served types:VirusfilterStateTypeEntity
    /// <summary>
    /// Description attribute Virusfilter State Type .
    /// </summary>
    [PSAXmlMap(new string[]{"in_", "in", "out_", "out"})]
    public class VirusfilterStateEntity : DumpObject {
        #region Constructors
        // Wraps a VirusfilterStateType value, and the setter stores its member name.
        public VirusfilterStateEntity( VirusfilterStateType value )
        {
            Value = value;
        }
        #endregion
        #region Public Properties
        /// <value>
        /// Description <see cref="VirusfilterStateType"/> value, VirusfilterStateEntity is wrapper for this enum.
        /// </value>
        public VirusfilterStateType Value {
            // The stored member name is parsed back case-sensitively on each read.
            get { return (VirusfilterStateType)Enum.Parse(typeof(VirusfilterStateType), getStrVal()); }
            set { setStrVal(value.ToString()); }
        }
        #endregion

        #region Public Static Methods
        // With useMap the text is first matched against the type's map spellings, so "in" and
        // "out" give in_ and out_.
        public static VirusfilterStateEntity Parse(string Value, bool useMap)
        {
            return new VirusfilterStateEntity((VirusfilterStateType)ParseEnum(typeof(VirusfilterStateType), typeof(VirusfilterStateEntity), Value, useMap));
        }
        #endregion
    }
    #endregion
    #region served types:WebstatValueEntity
    /// <summary>
    /// Type of web statistics generation attributes.
    /// </summary>
    [PSAXmlMap( new string[]{ "true_", "true", "false_", "false" } )]
    public class WebstatValueEntity : DumpObject {
        /// <param name="value">Type of log generation.</param>
        public WebstatValueEntity( WebstatValue value )
        {
            // The setter stores the WebstatValue member name. The map on this class pairs true_
            // and false_ with the bare words.
            Value = value;
        }

        /// <summary>
        /// Get/set element value.
        /// </summary>
        public WebstatValue Value {
            // The read expects the exact stored name, including any trailing underscore.
            get { return (WebstatValue)Enum.Parse(typeof(WebstatValue), getStrVal()); }
            set { setStrVal(value.ToString()); }
        }
        #region Public Static Methods
        public static WebstatValueEntity Parse(string Value, bool useMap)
        {
            // The caller's useMap goes to ParseEnum together with WebstatValueEntity, and the
            // result is cast back to WebstatValue.
            return new WebstatValueEntity((WebstatValue)ParseEnum(typeof(WebstatValue), typeof(WebstatValueEntity), Value, useMap));
        }
        #endregion
    }
    #endregion
}
