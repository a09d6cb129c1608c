/*
 * UI languages numbered 0 to 4, with user-defined set apart at 99.
 */
namespace ZALROVO.Enums
{
    public enum Language
    {
        LANGUAGE_GERMAN,
        LANGUAGE_ENGLISH,
        LANGUAGE_FRENCH,
        LANGUAGE_SPANISH,
        LANGUAGE_ITALIAN,
        LANGUAGE_USER_DEFINED = 99
    }
}
