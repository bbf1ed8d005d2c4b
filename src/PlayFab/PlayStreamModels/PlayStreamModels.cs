/*
 * Declares the value sets that PlayStream event models in this namespace carry: currency codes,
 * login providers, metric units, news states, payment kinds, push platforms, regions, event
 * sources and statistic reset intervals. Every enum here is numbered implicitly. Its first member
 * is 0 and each later member is one higher. That first member is also what an unassigned field of
 * the type holds.
 */
using PlayFab.Json;
using PlayFab.Events;

namespace PlayFab.PlayStreamModels
{
    /// <summary>
    /// Codes are listed alphabetically, so AED is 0, USD is 146 and ZWD is 161. Inserting a code
    /// anywhere shifts the number of every code after it. A separate Currency enum exists in the
    /// Zaltarex namespace, so a file that imports both namespaces has to qualify the name.
    /// </summary>
    public enum Currency
    {
        AED,
        AFN,
        ALL,
        AMD,
        ANG,
        AOA,
        ARS,
        AUD,
        AWG,
        AZN,
        BAM,
        BBD,
        BDT,
        BGN,
        BHD,
        BIF,
        BMD,
        BND,
        BOB,
        BRL,
        BSD,
        BTN,
        BWP,
        BYR,
        BZD,
        CAD,
        CDF,
        CHF,
        CLP,
        CNY,
        COP,
        CRC,
        CUC,
        CUP,
        CVE,
        CZK,
        DJF,
        DKK,
        DOP,
        DZD,
        EGP,
        ERN,
        ETB,
        EUR,
        FJD,
        FKP,
        GBP,
        GEL,
        GGP,
        GHS,
        GIP,
        GMD,
        GNF,
        GTQ,
        GYD,
        HKD,
        HNL,
        HRK,
        HTG,
        HUF,
        IDR,
        ILS,
        IMP,
        INR,
        IQD,
        IRR,
        ISK,
        JEP,
        JMD,
        JOD,
        JPY,
        KES,
        KGS,
        KHR,
        KMF,
        KPW,
        KRW,
        KWD,
        KYD,
        KZT,
        LAK,
        LBP,
        LKR,
        LRD,
        LSL,
        LYD,
        MAD,
        MDL,
        MGA,
        MKD,
        MMK,
        MNT,
        MOP,
        MRO,
        MUR,
        MVR,
        MWK,
        MXN,
        MYR,
        MZN,
        NAD,
        NGN,
        NIO,
        NOK,
        NPR,
        NZD,
        OMR,
        PAB,
        PEN,
        PGK,
        PHP,
        PKR,
        PLN,
        PYG,
        QAR,
        RON,
        RSD,
        RUB,
        RWF,
        SAR,
        SBD,
        SCR,
        SDG,
        SEK,
        SGD,
        SHP,
        SLL,
        SOS,
        SPL,
        SRD,
        STD,
        SVC,
        SYP,
        SZL,
        THB,
        TJS,
        TMT,
        TND,
        TOP,
        TRY,
        TTD,
        TVD,
        TWD,
        TZS,
        UAH,
        UGX,
        USD,
        UYU,
        UZS,
        VEF,
        VND,
        VUV,
        WST,
        XAF,
        XCD,
        XDR,
        XOF,
        XPF,
        YER,
        ZAR,
        ZMW,
        ZWD
    }
    public enum LoginIdentityProvider
    {
        /// <summary>
        /// Unknown comes first, so a default LoginIdentityProvider reads as Unknown rather than as
        /// any real provider.
        /// </summary>
        Unknown,
        PlayFab,
        Custom,
        GameCenter,
        GooglePlay,
        Steam,
        XBoxLive,
        PSN,
        Kongregate,
        Facebook,
        IOSDevice,
        AndroidDevice,
        Twitch
    }
    public enum MetricUnit
    {
        Value,
        Count,
        Percent,
        Milliseconds,
        Seconds,
        Hours,
        Days,
        Bits,
        Bytes,
        Kilobytes,
        Megabytes,
        Gigabytes,
        Terabytes,
        Bytes_Per_Second,
        MonthlyActiveUsers
    }
    public enum NewsStatus
    {
        /// <summary>
        /// None is 0, so a default NewsStatus is None rather than Unpublished.
        /// </summary>
        None,
        Unpublished,
        Published,
        Archived
    }
    public enum PasswordResetInitiationSource
    {
        Self,
        Admin
    }
    public enum PaymentType
    {
        Purchase,
        ReceiptValidation
    }
    public enum PushNotificationPlatform
    {
        ApplePushNotificationService,
        GoogleCloudMessaging
    }
    public enum Region
    {
        /// <summary>
        /// USCentral is 0, so a Region field that is never set reads as USCentral.
        /// </summary>
        USCentral,
        USEast,
        EUWest,
        Singapore,
        Japan,
        Brazil,
        Australia
    }
    public enum SourceType
    {
        Admin,
        BackEnd,
        GameClient,
        GameServer,
        Partner,
        Stream
    }
    public enum StatisticResetIntervalOption
    {
        /// <summary>
        /// Never is 0, which makes it the default reset interval.
        /// </summary>
        Never,
        Hour,
        Day,
        Week,
        Month
    }
}
