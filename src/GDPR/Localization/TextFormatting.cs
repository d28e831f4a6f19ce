/*
 * Lists text casing choices, including leaving the text as it is.
 */
namespace GDPR.Localization
{
    public enum TextFormatting
    {
        Unchanged,
        UpperCase,
        LowerCase,
        TitleCase,
        SentenceCase
    }
}
