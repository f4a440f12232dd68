using System;
using PRINETOR.Utils;

namespace WelveLio.Common.XMLObjects
{
    /// <summary>
    /// Languages (LCIDs) of the titles and descriptions of a sitemap.
    /// </summary>
    public enum eLanguageCode
    {
        [EnumDisplayValue("Arabic", null)] Arabic = 1025,
        [EnumDisplayValue("Basque", null)] Basque = 1069,
        [EnumDisplayValue("Bulgarian", null)] Bulgarian = 1026,
        [EnumDisplayValue("Catalan", null)] Catalan = 1027,
        [EnumDisplayValue("Chinese (Hong Kong)", null)] ChineseHongKong = 3076,
        [EnumDisplayValue("Chinese (Simplified)", null)] ChineseSimplified = 2052,
        [EnumDisplayValue("Chinese (Traditional)", null)] ChineseTraditional = 1028,
        [EnumDisplayValue("Croatian", null)] Croatian = 1050,
        [EnumDisplayValue("Czech", null)] Czech = 1029,
        [EnumDisplayValue("Danish", null)] Danish = 1030,
        [EnumDisplayValue("Dutch", null)] Dutch = 1043,
        [EnumDisplayValue("English", null)] English = 1033,
        [EnumDisplayValue("Estonian", null)] Estonian = 1061,
        [EnumDisplayValue("Finnish", null)] Finnish = 1035,
        [EnumDisplayValue("French", null)] French = 1036,
        [EnumDisplayValue("Galician", null)] Galician = 1110,
        [EnumDisplayValue("German", null)] German = 1031,
        [EnumDisplayValue("Greek", null)] Greek = 1032,
        [EnumDisplayValue("Hebrew", null)] Hebrew = 1037,
        [EnumDisplayValue("Hindi", null)] Hindi = 1081,
        [EnumDisplayValue("Hungarian", null)] Hungarian = 1038,
        [EnumDisplayValue("Indonesian", null)] Indonesian = 1057,
        [EnumDisplayValue("Italian", null)] Italian = 1040,
        [EnumDisplayValue("Japanese", null)] Japanese = 1041,
        [EnumDisplayValue("Kazakh", null)] Kazakh = 1087,
        [EnumDisplayValue("Korean", null)] Korean = 1042,
        [EnumDisplayValue("Latvian", null)] Latvian = 1062,
        [EnumDisplayValue("Lithuanian", null)] Lithuanian = 1063,
        [EnumDisplayValue("Malay", null)] Malay = 1086,
        [EnumDisplayValue("Norwegian", null)] Norwegian = 1044,
        [EnumDisplayValue("Polish", null)] Polish = 1045,
        [EnumDisplayValue("Portuguese (Brazil)", null)] PortugueseBrazil = 1046,
        [EnumDisplayValue("Portuguese (Portugal)", null)] PortuguesePortugal = 2070,
        [EnumDisplayValue("Romanian", null)] Romanian = 1048,
        [EnumDisplayValue("Russian", null)] Russian = 1049,
        [EnumDisplayValue("Serbian (Cyrillic)", null)] SerbianCyrillic = 3098,
        [EnumDisplayValue("Serbian (Latin)", null)] SerbianLatin = 2074,
        [EnumDisplayValue("Slovak", null)] Slovak = 1051,
        [EnumDisplayValue("Slovenian", null)] Slovenian = 1060,
        [EnumDisplayValue("Spanish", null)] Spanish = 3082,
        [EnumDisplayValue("Swedish", null)] Swedish = 1053,
        [EnumDisplayValue("Thai", null)] Thai = 1054,
        [EnumDisplayValue("Turkish", null)] Turkish = 1055,
        [EnumDisplayValue("Ukrainian", null)] Ukrainian = 1058,
        [EnumDisplayValue("Vietnamese", null)] Vietnamese = 1066
    }

    /// <summary>
    /// Privileges a sub area can require on an entity.
    /// </summary>
    [Flags]
    public enum ePrivilege
    {
        Read = 1,
        Write = 2,
        Append = 4,
        AppendTo = 8,
        Create = 16,
        Delete = 32,
        Share = 64,
        Assign = 128,
        AllowQuickCampaign = 256,
        UseInternetMarketing = 512,
        All = 1023
    }

    /// <summary>
    /// Editions a sub area is shown in.
    /// </summary>
    [Flags]
    public enum eSku
    {
        OnPremise = 1,
        Live = 2,
        SPLA = 4,
        All = OnPremise | Live | SPLA
    }

    /// <summary>
    /// Clients a sub area is shown in.
    /// </summary>
    [Flags]
    public enum eClient
    {
        Web = 1,
        OutlookLaptopClient = 2,
        OutlookWorkstationClient = 4,
        Outlook = OutlookLaptopClient | OutlookWorkstationClient,
        All = Web | Outlook
    }
}
