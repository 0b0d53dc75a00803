/*
 * Declares the object model of an XML dump schema: enum types, thin wrapper classes that hold one
 * enum value, marker and ownership interfaces, and plain classes whose public fields carry PSAXml
 * or PSAXmlElement attributes naming the XML item each field corresponds to. The wrapper classes
 * derive from DumpObject and reach their value only through its getStrVal/setStrVal pair, so Value
 * is written as the member's ToString name and read back with Enum.Parse. Where a member name
 * cannot equal its XML text, because the word is a C# keyword or contains a hyphen, the wrapper
 * class carries a PSAXmlMap attribute listing member name and XML spelling in pairs. The static
 * Parse methods pass the enum type, the wrapper type that carries those pairs, the input text and
 * a useMap flag to ParseEnum, then cast the result back to the enum.
 */
using System;
using System.Collections.Generic;
using System.Xml;


namespace psadumpschema
{
    namespace Types
    {
        using psadumpschema;

        /// <summary>
        /// Contract for handing out a held value typed as object, so a caller can read it without
        /// knowing its concrete type.
        /// </summary>
        public interface IValueHolder 
        {
            object ValueAsObject { get; }
        }

        /// <summary>
        /// Contract for objects that hand out a System.Xml XmlElement.
        /// </summary>
        public interface IXmlHolder 
        {
            XmlElement XmlElement { get; }
        }

        /// <summary>
        /// Generic marker with no members; T appears only in the type name, so it adds compile-time
        /// typing and nothing at run time.
        /// </summary>
        public interface IEmbeddedElement<T> 
        {
        }

        #region simple pda enums

        /* dirty hack for shitty dirty enums in 
         * pda we must support non-latin symbols in enum values  
         * Example:
         * <enum-roletItem-name>publish-sb-site</enum-...>
         * public enum TemplateItemNameEntity.TemplateItemName { ..., publish_sb_site ,... };
         * 
         */
        [PSAXmlMap( "publish_sb_site" , "publish-sb-site" )]
        public class TemplateItemNameEntity : DumpObject 
        {
            /// <summary>
            /// The constructor goes through the Value setter, so the string form is stored from the
            /// start; only publish_sb_site has a pair in this class's PSAXmlMap.
            /// </summary>
            public TemplateItemNameEntity( TemplateItemName value ) { Value = value; }

            public TemplateItemName Value {
                get {
                    // Parses the stored text by member name on every read; this Enum.Parse
                    // overload is case-sensitive and throws ArgumentException when the text names
                    // no member (a stored "publish-sb-site" fails, "publish_sb_site" succeeds) and
                    // ArgumentNullException on null. A numeric string such as "7" is accepted and
                    // cast without checking that the number is defined.
                    return ( TemplateItemName )Enum.Parse( typeof( TemplateItemName ) , getStrVal() );
                }
                set {
                    // Stores the member name, not its number: TemplateItemName.php_version is kept
                    // as the text "php_version".
                    setStrVal( value.ToString() );
                }
            }
        }

        /// <summary>
        /// The pairs join the members in_ and out_ to the words in and out, which are C# keywords
        /// and cannot be member names; none and both need no pair because their names already
        /// match.
        /// </summary>
        [PSAXmlMap( "in_" , "in" , "out_" , "out" )]
        public class VirusfilterPersonalTypeEntity : DumpObject 
        {
            public VirusfilterPersonalTypeEntity( VirusfilterPersonalType value ) { Value = value; }

            public VirusfilterPersonalType Value {
                get {
                    return ( VirusfilterPersonalType )Enum.Parse( typeof( VirusfilterPersonalType ) , getStrVal() );
                }
                set {
                    setStrVal( value.ToString() );
                }
            }

            /// <summary>
            /// Builds a wrapper from text: ParseEnum receives the target enum type, this wrapper
            /// type (the one carrying the PSAXmlMap pairs), the text and useMap, and its object
            /// result is cast to VirusfilterPersonalType before the constructor stores the name.
            /// </summary>
            public static VirusfilterPersonalTypeEntity Parse( string Value , bool useMap )
            {
                return new VirusfilterPersonalTypeEntity( ( VirusfilterPersonalType )ParseEnum( typeof( VirusfilterPersonalType ) ,
                            typeof( VirusfilterPersonalTypeEntity ) , Value , useMap ) );

            }

        }
        /// <summary>
        /// Same in/out pairs as VirusfilterPersonalTypeEntity; the wrapped enum has inout where the
        /// personal type has both.
        /// </summary>
        [PSAXmlMap( "in_" , "in" , "out_" , "out" )]
        public class VirusfilterStateEntity : DumpObject 
        {
            public VirusfilterStateEntity( VirusfilterStateType value ) { Value = value; }

            public VirusfilterStateType Value {
                get {
                    return ( VirusfilterStateType )Enum.Parse( typeof( VirusfilterStateType ) , getStrVal() );
                }
                set {
                    setStrVal( value.ToString() );
                }
            }

            public static VirusfilterStateEntity Parse( string Value , bool useMap )
            {
                // Same ParseEnum path as VirusfilterPersonalTypeEntity.Parse, with
                // VirusfilterStateType and this wrapper type as the two types passed.
                return new VirusfilterStateEntity( ( VirusfilterStateType )ParseEnum( typeof( VirusfilterStateType ) ,
                            typeof( VirusfilterStateEntity ) , Value , useMap ) );

            }
        }

        /// <summary>
        /// true and false are C# keywords, so WebstatValue spells them true_ and false_; these
        /// pairs give the plain words, while tool names such as awstats are stored under their own
        /// names.
        /// </summary>
        [PSAXmlMap( "true_" , "true" , "false_" , "false" )]
        public class WebstatValueEntity : DumpObject 
        {
            public WebstatValueEntity( WebstatValue value ) { Value = value; }

            public WebstatValue Value {
                get {
                    return ( WebstatValue )Enum.Parse( typeof( WebstatValue ) , getStrVal() );
                }
                set {
                    setStrVal( value.ToString() );
                }
            }

            /// <summary>
            /// For input "awstats" the text already equals the member name; only "true" and "false"
            /// differ from their members true_ and false_, which is what the pairs on this class
            /// record.
            /// </summary>
            public static WebstatValueEntity Parse( string Value , bool useMap )
            {
                return new WebstatValueEntity( ( WebstatValue )ParseEnum( typeof( WebstatValue ) ,
                            typeof( WebstatValueEntity ) , Value , useMap ) );

            }

        }

        /// <summary>
        /// Example: setting Value to TrafficDirection.in_ stores the text "in_", and reading Value
        /// parses "in_" back to in_ (numeric 0); the pairs hold the XML word "in" for it.
        /// </summary>
        [PSAXmlMap( "in_" , "in" , "out_" , "out" )]
        public class TrafficDirectionEntity : DumpObject 
        {
            public TrafficDirectionEntity( TrafficDirection value ) { Value = value; }

            public TrafficDirection Value {
                get {
                    return ( TrafficDirection )Enum.Parse( typeof( TrafficDirection ) , getStrVal() );
                }
                set {
                    setStrVal( value.ToString() );
                }
            }

            public static TrafficDirectionEntity Parse( string Value , bool useMap )
            {
                return new TrafficDirectionEntity( ( TrafficDirection )ParseEnum( typeof( TrafficDirection ) ,
                            typeof( TrafficDirectionEntity ) , Value , useMap ) );

            }

        }

        /// <summary>
        /// Each pair joins an underscore member name with its hyphenated form, since a hyphen
        /// cannot appear in a C# identifier; all eight UrlOptionName members are listed.
        /// </summary>
        [PSAXmlMap( "domain_id" , "domain-id" , "domain_name" , "domain-name" , "ftp_login" , "ftp-login" ,
                    "ftp_password" , "ftp-password" , "client_id" , "client-id" , "client_company_name" , "client-company-name" ,
                    "client_contact_name" , "client-contact-name" , "client_email" , "client-email" )]
        public class UrlOptionNameEntity : DumpObject 
        {
            public UrlOptionNameEntity( UrlOptionName value ) { Value = value; }

            public UrlOptionName Value {
                get {
                    return ( UrlOptionName )Enum.Parse( typeof( UrlOptionName ) , getStrVal() );
                }
                set {
                    setStrVal( value.ToString() );
                }
            }
        }

        /// <summary>
        /// Carries no PSAXmlMap attribute: httpsdocs and httpdocs contain neither keywords nor
        /// hyphens, so member name and stored text coincide.
        /// </summary>
        public class SharedSslTargetTypeEntity : DumpObject 
        {
            public SharedSslTargetTypeEntity( SharedSslTargetType value ) { Value = value; }

            public SharedSslTargetType Value {
                get {
                    return ( SharedSslTargetType )Enum.Parse( typeof( SharedSslTargetType ) , getStrVal() );
                }
                set {
                    setStrVal( value.ToString() );
                }
            }
        }

        /// <summary>
        /// No PSAXmlMap here either; delete and mark are ordinary lowercase words.
        /// </summary>
        public class SpamassassinActionTypeEntity : DumpObject 
        {
            public SpamassassinActionTypeEntity( SpamassassinActionType value ) { Value = value; }

            public SpamassassinActionType Value {
                get {
                    return ( SpamassassinActionType )Enum.Parse( typeof( SpamassassinActionType ) , getStrVal() );
                }
                set {
                    setStrVal( value.ToString() );
                }
            }
        }

        /// <summary>
        /// Has no PSAXmlMap, so the members vrt_hst and sub_hst are stored with their underscores.
        /// </summary>
        public class SubdomainHostingTypeEntity : DumpObject 
        {
            public SubdomainHostingTypeEntity( SubdomainHostingType value ) { Value = value; }

            public SubdomainHostingType Value {
                get {
                    return ( SubdomainHostingType )Enum.Parse( typeof( SubdomainHostingType ) , getStrVal() );
                }
                set {
                    setStrVal( value.ToString() );
                }
            }
            /// <summary>
            /// Follows the same ParseEnum path as the other wrappers; this wrapper type carries no
            /// PSAXmlMap pairs.
            /// </summary>
            public static SubdomainHostingTypeEntity Parse( string Value , bool useMap )
            {
                return new SubdomainHostingTypeEntity( ( SubdomainHostingType )ParseEnum( typeof( SubdomainHostingType ) ,
                            typeof( SubdomainHostingTypeEntity ) , Value , useMap ) );

            }
        }

        /// <summary>
        /// Sealed, unlike the other wrappers; simpleLock is the only UiModeType member whose name
        /// differs from its pair text simple-lock.
        /// </summary>
        [PSAXmlMap( "simpleLock" , "simple-lock" )]
        public sealed class UiModeEntity : DumpObject 
        {
            public UiModeEntity( UiModeType value ) { Value = value; }

            public UiModeType Value {
                get {
                    return ( UiModeType )Enum.Parse( typeof( UiModeType ) , getStrVal() );
                }
                set {
                    setStrVal( value.ToString() );
                }
            }
        }

        #endregion

        #region enums

        /// <summary>
        /// Values follow declaration order, domain_id being 0 and client_email 7;
        /// UrlOptionNameEntity stores the member name rather than this number.
        /// </summary>
        public enum UrlOptionName 
        {
            domain_id ,
            domain_name ,
            ftp_login ,
            ftp_password ,
            client_id , 
            client_company_name ,
            client_contact_name , 
            client_email
        }

        public enum EncodedType 
        {
            yes ,
            no
        }

        /// <summary>
        /// in_ and out_ carry a trailing underscore because in and out are C# keywords; the pairs
        /// on TrafficDirectionEntity give the plain words.
        /// </summary>
        public enum TrafficDirection 
        {
            in_ ,
            out_ ,
            both
        }
        /// <summary>
        /// Values are none 0, both 1, in_ 2, out_ 3; in_ and out_ have the same numbers in
        /// VirusfilterStateType, but 1 there is inout, not both.
        /// </summary>
        public enum VirusfilterPersonalType 
        {
            none , both , in_ , out_
        }

        public enum VirusfilterStateType
        {
            none ,
            inout ,
            in_ ,
            out_
        }

        /// <summary>
        /// true_ is 3 and false_ is 4; WebstatValueEntity stores them as the texts "true_" and
        /// "false_".
        /// </summary>
        public enum WebstatValue 
        {
            webalizer ,
            awstats ,
            none ,
            true_ ,
            false_ ,
            urchin ,
            smarterstats
        }

        public enum SharedSslTargetType 
        {
            httpsdocs ,
            httpdocs
        }

        public enum SpamassassinActionType 
        {
            delete ,
            mark
        }

        public enum SubdomainHostingType 
        {
            vrt_hst ,
            sub_hst
        }

        /// <summary>
        /// byte_ has a trailing underscore because byte is a C# keyword.
        /// </summary>
        public enum DiskSpaceCountType 
        {
            byte_ ,
            block
        }

        public enum IpType 
        {
            shared ,
            exclusive
        }

        public enum AccessType 
        {
            allow ,
            deny
        }

        public enum PasswordType 
        {
            plain ,
            crypt ,
            empty ,
            sym
        }

        public enum DatabaseType 
        {
            mysql , 
            postgresql , 
            mssql
        }

        public enum DnsZoneType 
        {
            master , 
            slave
        }

        public enum DnsZoneParamName
        {
            ttl ,
            refresh ,
            retry ,
            expire ,
            minimum
        }

        public enum DnsZoneParamUnit
        {
            second,
            minutes,
            hours,
            days,
            weeks
        }

        /// <summary>
        /// Members are upper case, so a case-sensitive name lookup such as Enum.Parse without
        /// ignoreCase matches only that exact spelling.
        /// </summary>
        public enum DnsZoneSertialFormat 
        {
            UNIXTIMESTAMP ,
            YYYYMMDDNN
        }

        public enum DnsSettingsRecursionType 
        {
            any ,
            localnets ,
            localhost
        }
        public enum RelayType 
        {
            open ,
            auth ,
            closed
        }

        public enum DnsRecType 
        {
            A ,
            AAAA ,
            NS ,
            MX ,
            CNAME ,
            PTR ,
            TXT ,
            master ,
            SRV,
            AXFR
        }

        public enum PhpHandlerType 
        {
            fastcgi ,
            cgi ,
            isapi
        }

        /// <summary>
        /// Covers permissions, limits, preferences, hosting settings, account and mail service
        /// items in one type; many names also exist in LimitName and PermissionName, but those are
        /// separate enums, so a name need not share its number: create_domains is 24 here and 0 in
        /// PermissionName. TemplateItemNameEntity stores these members by name.
        /// </summary>
        public enum TemplateItemName 
        {
            bandwidth , 
            catch_addr , 
            catch_ip , 
            catch_mode , 
            cpu_usage , 
            cpu_usage_action ,
            cpu_usage_interval ,
            iis_app_pool ,
            iis_app_pool_addons ,
            mssql_dbase_space ,
            mysql_dbase_space ,
            php_handler_type ,
            php_handler_id ,
            php_version,
            sb_publish ,
            sb_subdomains ,
            use_sbnet ,
            shared_template ,
            total_mboxes_quota ,
            write_modify ,
            site_builder ,
            predefined_template ,
            webdeploy,
            //permissions
            cp_access , 
            create_domains , 
            manage_phosting , 
            manage_php_safe_mode , 
            manage_quota , 
            change_limits , 
            manage_dns , 
            manage_log , 
            manage_crontab ,
            manage_anonftp ,
            manage_webapps ,
            manage_maillists , 
            manage_sh_access , 
            manage_not_chroot_shell , 
            manage_subdomains , 
            manage_virusfilter , 
            manage_drweb , 
            manage_subftp , 
            make_dumps , 
            manage_iis_app_pool , 
            manage_additional_permissions , 
            manage_shared_ssl , 
            select_db_server , 
            allow_local_backups ,
            allow_ftp_backups ,
            allow_account_local_backups ,
            allow_account_ftp_backups ,
            remote_access_interface , 
            manage_domain_aliases , 
            manage_spamfilter ,
            manage_dashboard ,
            dashboard ,
            stdgui ,
            manage_webstat , 
            manage_performance , 
            create_clients , 
            allow_oversell , 
            manage_php_settings ,
            //limits
            oversell ,
            overuse ,
            max_dom ,
            max_subdom ,
            max_dom_aliases ,		
            disk_space ,
            disk_space_soft ,
            max_traffic ,
            max_traffic_soft ,
            max_wu ,
            max_db ,
            max_box ,
            mbox_quota ,
            max_redir ,
            max_mn ,
            max_mg ,
            max_resp ,
            max_maillists ,
            max_webapps ,
            max_cf_dsn ,
            max_connections ,
            max_mssql_db ,
            max_odbc ,
            max_shared_ssl_links ,
            max_subftp_users ,
            max_iis_app_pools ,
            expiration ,
            max_cl ,
            //preferences
            webmail ,
            keep_traf_stat ,
            maillist ,
            wuscripts ,
            no_usr ,		
            log_rotate ,	
            log_bysize , 
            log_bytime ,
            log_max_num ,
            log_compress ,
            log_email ,
            //acts
            hosting ,
            quota ,
            //hostingObj
            ssl ,
            same_ssl ,
            asp ,
            asp_dot_net ,
            managed_runtime_version ,
	        miva ,
            ssi ,
            ssi_html ,
            php ,
            cgi ,
            perl ,
            python ,
            fastcgi ,
            coldfusion ,
            webstat ,
            err_docs ,
            shell ,
            webstat_protdir ,
            dns_zone_type ,
            publish_sb_site ,
            bounce_mess ,
	        dns_type ,
	        errdocs ,
            maillists , 
            nonexist_mail , 
            pdir_plesk_stat , 
            stat_ttl , 
            vh_type ,
            wu_script ,
            //account
            excl_ip_num ,
            excl_ipv6_num ,
            max_site ,
            max_site_builder,
            access_appcatalog ,
            allow_insecure_sites ,
            max_unity_mobile_sites ,
            upsell_site_builder ,
            manage_mail_settings ,
            manage_protected_dirs ,
            manage_website_maintenance ,
            access_service_users ,
            unpaid_website_status ,
            remote_db_connection,
            //mailservice
            mailservice ,
            max_worker_processes , 
            idle_timeout , 
            idle_timeout_action , 
            recycling_by_time , 
            recycling_by_requests , 
            recycling_by_virtual_memory , 
            recycling_by_private_memory , 
            outgoing_messages_domain_limit , 
            outgoing_messages_mbox_limit , 
            outgoing_messages_subscription_limit , 
            outgoing_messages_enable_sendmail ,
            manage_wordpress_toolkit,
            manage_security_wordpress_toolkit,
            manage_performance_bandwidth,
            manage_performance_connections,
            manage_phosting_asp,
            manage_phosting_asp_dot_net,
            manage_phosting_cgi,
            manage_phosting_coldfusion,
            manage_phosting_errdocs,
            manage_phosting_fastcgi,
            manage_phosting_miva,
            manage_phosting_perl,
            manage_phosting_php,
            manage_phosting_python,
            manage_phosting_ssi,
            manage_phosting_ssl,
            manage_phosting_webdeploy,
            manage_php_version,
            sell_service_Dns_PleskDns,
            sell_service_FileSystem_PleskFileSystem,
            mssql_dbase_filesize,
            mssql_dbase_log_filesize,
            rename_domains
        }

        /// <summary>
        /// Shares its name with System.Text.Encoding; code that imports both namespaces must
        /// qualify which one it means.
        /// </summary>
        public enum Encoding 
        {
            plain ,
            base64
        }

        /// <summary>
        /// Numbered by declaration order, so max_dom is 0; inserting a member shifts the numbers of
        /// those after it.
        /// </summary>
        public enum LimitName 
        {
            max_dom ,
            disk_space ,
            disk_space_soft ,
            max_traffic ,
            max_traffic_soft ,
            max_box ,
            mbox_quota ,
            total_mbox_quota ,
            total_mboxes_quota ,
            max_redir ,
            max_mg ,
            max_resp ,
            max_wu ,
            max_subftp_users ,
            max_db ,
            max_mssql_db ,
            mysql_dbase_space ,
            mssql_dbase_space ,
            max_maillists ,
            max_webapps ,
            max_subdom ,
            max_dom_aliases ,
            max_iis_app_pools ,
            max_shared_ssl_links ,
            expiration ,
            max_cf_dsn ,
            max_cl ,
            max_odbc ,
            oversell ,
            overuse ,
            max_site ,
            max_site_builder ,
            max_mn ,
            max_unity_mobile_sites ,
            mssql_dbase_filesize ,
            mssql_dbase_log_filesize
        }

        /// <summary>
        /// Names are what a name-based parse matches; the numbers follow order only, so moving a
        /// member changes its numeric value but not its name.
        /// </summary>
        public enum PermissionName 
        {
            create_domains , 
            manage_phosting , 
            manage_php_safe_mode , 
            change_limits , 
            manage_dns , 
            manage_log ,
            manage_crontab , 
            manage_anonftp , 
            manage_subftp , 
            manage_webapps , 
            manage_maillists , 
            manage_sh_access , 
            manage_subdomains , 
            manage_domain_aliases , 
            manage_quota , 
            manage_virusfilter ,
            allow_local_backups , 
            allow_ftp_backups , 
            allow_account_local_backups , 
            allow_account_ftp_backups , 
            make_dumps , 
            select_db_server , 
            manage_not_chroot_shell , 
            cp_access , 
            remote_access_interface , 
            manage_dashboard , 
            dashboard , 
            site_builder , 
            manage_iis_app_pool , 
            stdgui ,
            manage_spamfilter , 
            manage_webstat , 
            manage_additional_permissions , 
            manage_shared_ssl , 
            manage_performance , 
            create_clients , 
            allow_oversell , 
            multiple_sessions , 
            access_appcatalog ,
            allow_insecure_sites ,
            manage_mail_settings , 
            manage_protected_dirs , 
            manage_website_maintenance ,
            manage_php_settings ,
            access_service_users ,
            manage_server_actionlog
            ,manage_server_admin_access
            ,manage_server_app_vault
            ,manage_server_backup
            ,manage_server_branding
            ,manage_server_coldfusion
            ,manage_server_components
            ,manage_server_crontab
            ,manage_server_custom_buttons
            ,manage_server_db
            ,manage_server_dns_template
            ,manage_server_domain_traffic_report
            ,manage_server_events
            ,manage_server_filesharing
            ,manage_server_firewall
            ,manage_server_google_services
            ,manage_server_info
            ,manage_server_ip_addresses
            ,manage_server_languages
            ,manage_server_license
            ,manage_server_mail
            ,manage_server_maillist
            ,manage_server_mass_email
            ,manage_server_migration
            ,manage_server_modules
            ,manage_server_notifications
            ,manage_server_optimization
            ,manage_server_preview_domain
            ,manage_server_reboot
            ,manage_server_services
            ,manage_server_sessions
            ,manage_server_settings
            ,manage_server_shutdown
            ,manage_server_skeleton
            ,manage_server_spam_filter
            ,manage_server_ssl_certificates
            ,manage_server_summary_report
            ,manage_server_support
            ,manage_server_time
            ,manage_server_ui
            ,manage_server_updates
            ,manage_server_virus_protection
            ,manage_server_vzpp
            ,manage_server_webmail
            ,manage_server_mail_black_white_lists
            ,manage_server_mailgate
            ,remote_db_connection
            ,manage_wordpress_toolkit
            ,manage_security_wordpress_toolkit
            ,manage_performance_bandwidth
            ,manage_performance_connections
            ,manage_phosting_asp
            ,manage_phosting_asp_dot_net
            ,manage_phosting_cgi
            ,manage_phosting_coldfusion
            ,manage_phosting_errdocs
            ,manage_phosting_fastcgi
            ,manage_phosting_miva
            ,manage_phosting_perl
            ,manage_phosting_php
            ,manage_phosting_python
            ,manage_phosting_ssi
            ,manage_phosting_ssl
            ,manage_phosting_webdeploy
            ,manage_hosting_type,
            rename_domains,
            manage_php_version,
            sell_service_Dns_PleskDns,
            sell_service_FileSystem_PleskFileSystem
            
        }

        /// <summary>
        /// Backed by byte rather than int, with classic 0 through simpleLock 3; UiModeEntity still
        /// keeps the member name as text.
        /// </summary>
        public enum UiModeType : byte
        {
            classic ,
            normal ,
            simple ,
            simpleLock
        }

        /// <summary>
        /// true_ and false_ escape the C# keywords true and false.
        /// </summary>
        public enum PermissionValue 
        {
            true_ , 
            false_ , 
            block , 
            notify ,
            normal
        }

        /// <summary>
        /// Members marked Obsolete still resolve by name through Enum.Parse, but code naming them
        /// directly gets a compiler warning; their numbers (im is 11) hold only while earlier
        /// members keep their order.
        /// </summary>
        public enum PInfoName 
        {
            company ,
            phone ,
            fax ,
            address ,
            city ,
            state ,
            zip ,
            country ,
            locale ,
            email ,
            name ,
            [Obsolete] im ,
            [Obsolete] im_type ,
            [Obsolete] comment ,
            [Obsolete] phone_type ,
            [Obsolete] phone2 ,
            [Obsolete] phone2_type ,
            [Obsolete] phone3 ,
            [Obsolete] phone3_type
        }

        public enum InterfacePlaceType 
        {
            domain , client , reseller , reseller_settings , navigation , admin , admin_settings , domain_properties
        }

        /// <summary>
        /// private_ escapes the C# keyword private; the other members are plain identifiers.
        /// </summary>
        public enum CidType 
        {
            skeleton , docroot , docroot_ssl , cgi , error_docs , error_docs_cfg , 
            private_ , conf , admin_private , logs , anon_ftpstat , sqldump , dbdump ,
            webuser_home , webuser_private , ftp_pub , ftp_incoming , 
            mailbox , mailbox_inbox , mailmsg , mailnative , attaches ,
            locale , skin , key ,
            webstat , webstat_ssl , ftp_stat , spamassasin , 
            sappdistrib , sapppackage , webapp , 
            sappscripts , sapphttpsscripts , sappcgibin , sapphtdocs , sappapsc ,
            icon , vdirs , vhost , domainmail , domainmaillist , aspnet_config , aps_cache ,
            smb_sqldump , sb_dump , file_sharing , sb5_site , sb5_server , drilldowns_config ,
            branding_theme , theme_skin , user_data , statistics ,	system ,	security ,	modsecurity
        }

        public enum OsDescription 
        {
            windows , unix
        }
        public enum AnonFtpPermissionNameType 
        {
            incoming_mkdir , incoming_download
        }
        public enum AnonFtpLimitNameType
        {
            incoming_disk_quota , max_connections , bandwidth
        }

        public enum MailAutoresponderLimitName
        {
            ans_freq , ans_count , endDate
        }
        public enum MailuserPermissionName 
        {
            multiple_sessions , cp_access , manage_spamfilter , manage_virusfilter
        }

        public enum LogrotationPeriodType 
        {
            daily,
            weekly,
            monthly
        }

        /// <summary>
        /// Backed by byte, with standard 0 and poweruser 1.
        /// </summary>
        public enum PanelModeType : byte {
            standard,
            poweruser
        }

        public enum ServiceType : byte {
            Mail,
            Tomcat,
            Maillists,
            Web
        }

        public enum EventRotationPeriodType : byte {
            day,
            week,
            month
        }

        public enum ListItemAction {
            del,
            mark
        }

        public enum DisabledByName 
        {
            domadm
            ,parent
            ,admin
            ,client
            ,reseller
            ,expired
        }

        public enum OnOffStatusType {
            on, off
        }

        public enum FileSharingSettingType {
            fsDomain,
            fsPrefix,
            fsLinksAsHttps,
            fsPublicFolderEnabled,
            fsPublicFolder,
	        fsPublicUrl,
            fsPartnerFolderEnabled,
	        fsPartnerFolder,
	        fsPartnersLogin,
	        fsPartnersPassword
        }

        public enum FtpUserPermission {
            upload,
            download
        }

        /// <summary>
        /// Has a single member, so default(PlanItemType), the value of an unassigned field, is
        /// Plan_Item_Custom.
        /// </summary>
        public enum PlanItemType : byte {
            Plan_Item_Custom
        }
        #endregion
        
    }

    #region Base class and interfaces

    /// <summary>
    /// IXmlReference, IRolesOwner and IUsersOwner all extend this, so each of them also supplies
    /// Name.
    /// </summary>
    public interface INamedDumpObject {
        string Name { get; }
    }

    /// <summary>
    /// Adds a read-only Guid string to the inherited Name.
    /// </summary>
    public interface IXmlReference : INamedDumpObject {
        string Guid { get; }
    }

    /// <summary>
    /// Groups references under string keys, each key holding a List of IXmlReference; the property
    /// is get-only, yet the dictionary and its lists can still be changed through the returned
    /// instance.
    /// </summary>
    public interface IXmlReferencesOwner {
        Dictionary<string, List<IXmlReference> > XmlReferences { get; }
    }

    /// <summary>
    /// Roles has a setter, so an implementer can have its whole list replaced, not only changed in
    /// place.
    /// </summary>
    public interface IRolesOwner : INamedDumpObject {
        List<Role> Roles { get; set; }
    }

    public interface IContentOwner {
        Content Content { get; }
    }

    /// <summary>
    /// Users has a setter, so an implementer's whole list can be replaced as well as changed in
    /// place.
    /// </summary>
    public interface IUsersOwner : INamedDumpObject {
        List<User> Users { get; set;}
    }

    /// <summary>
    /// No members, so it can serve only as a type tag.
    /// </summary>
    public interface IDomainOwner {
    }

    /// <summary>
    /// No members, so it can serve only as a type tag.
    /// </summary>
    public interface IReseller {
    }

    /// <summary>
    /// Pairs the read-only ExtenensionFilterUuid with SetContent, which hands the implementer a
    /// package's content as an XmlElement.
    /// </summary>
    public interface IPmmExtensionPackageOwner {
        string ExtenensionFilterUuid { get; }
        void SetContent(XmlElement packageContent);
    }

    #endregion


    /// <summary>
    /// Container with a single list field; the parameterless constructor leaves user null until
    /// something assigns it.
    /// </summary>
    public sealed class Users 
    {
        [PSAXmlElement] public List<User> user;

        public Users() { }
    }

    //
    // user
    //
    public sealed class User 
    {
        /// <summary>
        /// Every field of User except id carries PSAXml or PSAXmlElement; explicit names such as
        /// cr-date are given where the XML word contains a hyphen, which a C# identifier cannot,
        /// and the class-typed fields properties, limitsAndPermissions and preferences are tagged
        /// as elements.
        /// </summary>
        public string id;

        [PSAXml]
        public string guid;

        [PSAXml] public string name;
        [PSAXml] public string contact;
        [PSAXml] public string email;

        [PSAXml("cr-date")] public Types.CDate crDate;
        [PSAXml("is-built-in")] public Types.CBoolean isBuiltIn;
        [PSAXml("is-domain-admin")] public Types.CBoolean isDomainAdmin;
        [PSAXml("external-id")] public string externalId;
        [PSAXml("external-email")] public Types.CBoolean externalEmail;	
        [PSAXmlElement] public UserProperties properties;
        [PSAXmlElement("limits-and-permissions")] public UserLimitsAndPermissions limitsAndPermissions;
        [PSAXmlElement] public UserPreferences preferences;
        [PSAXml("is-legacy-user")] public Types.CBoolean isLegacyUser;
    
    /* 11.2503 */
        [PSAXml("file-sharing-id")]
        public string fileSharingId;
        
        [PSAXml("subscription-name")]
        public string subscriptionName;

        /// <summary>
        /// Only name is set; the string fields stay null until assigned, and with no parameterless
        /// constructor every instance must be created with a name.
        /// </summary>
        public User( string name ) { this.name = name; }
    }

    public sealed class UserProperties 
    {
        [PSAXmlElement] public Types.Password password;
        [PSAXmlElement] public Status status;
    }

    public sealed class UserLimitsAndPermissions 
    {
        [PSAXmlElement("role-ref")] public string roleRef;
        /// <summary>
        /// Starts as an empty list, so a new instance holds zero assigned applications rather than
        /// null; roleRef, by contrast, starts null.
        /// </summary>
        [PSAXmlElement("assigned-application")] public List<string> assignedApplication = new List<string>();
    }

    public sealed class UserPreferences {
        /// <summary>
        /// An array, not a List, so its length is fixed once assigned; it starts null.
        /// </summary>
        [PSAXmlElement] public PInfo[] pinfo;
    }

    //
    // Virusfilter
    //
    public class Virusfilter 
    {
        /// <summary>
        /// Both fields use the wrapper classes, whose PSAXmlMap pairs link the members in_ and out_
        /// to the words in and out.
        /// </summary>
        [PSAXml] public Types.VirusfilterStateEntity state;
        [PSAXml("allow-personal")] public Types.VirusfilterPersonalTypeEntity allowPersonal;
    }

    //
    // Webalizer
    //
    public class Webalizer 
    {
        [PSAXml("hide-direct-referrer")] public Types.CBoolean hideDirectReferrer;
        /// <summary>
        /// Hidden referrers are plain strings while grouped referrers are objects carrying a
        /// group-name; both arrays start null.
        /// </summary>
        [PSAXmlElement("webalizer-hidden-referrer")] public string[] webalizerHiddenReferrer;
        [PSAXmlElement("webalizer-group-referrer")] public WebalizerGroupReferrer[] webalizerGroupReferrer;
    }
    public class WebalizerGroupReferrer 
    {
        [PSAXml("group-name")] public string groupName;
    }

    //
    // WebUser
    //
    public class WebUser 
    {
        /// <summary>
        /// name is the only PSAXml field; content, sysuser and scripting are tagged as nested
        /// elements and start null.
        /// </summary>
        [PSAXml] public string name;
        [PSAXmlElement] public Content content;
        [PSAXmlElement] public SysUser sysuser;
        [PSAXmlElement] public Scripting scripting;
    }

    //
    // TemplateType
    //
    public enum TemplateType 
    {
        /// <summary>
        /// Declared in the outer namespace rather than in Types; reseller is 0 and domain_addon 3.
        /// </summary>
        reseller, client, domain , domain_addon
    }

}
