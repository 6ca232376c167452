namespace Infragistics.Reports
{
    using System.CodeDom.Compiler;

    /// <summary>
    /// Describes the calendar to use for formatting the data.
    /// </summary>
    [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
    internal enum CalendarType
    {
        Default = 0,
        Gregorian = 1,
        GregorianArabic = 2,
        GregorianMiddleEastFrench = 3,
        GregorianTransliteratedEnglish = 4,
        GregorianTransliteratedFrench = 5,
        GregorianUsEnglish = 6,
        Hebrew = 7,
        Hijri = 8,
        Japanese = 9,
        Korean = 10,
        ThaiBuddist = 11,
    }
}
