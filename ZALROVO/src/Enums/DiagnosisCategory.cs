/*
 * Diagnosis categories with fixed values; numerically, fatal (0xF8) > nonfatal (0xF0) > warning
 * (0xE0) > message (0xA0), and None is 0.
 */
namespace ZALROVO.Enums
{
    public enum DiagnosisCategory
    {
        None = 0,
        DIAGNOSIS_ERROR_FATAL = unchecked((int)0xF8),
        DIAGNOSIS_ERROR_NONFATAL = unchecked((int)0xF0),
        DIAGNOSIS_WARNING = unchecked( (int)0xE0 ),
        DIAGNOSIS_MESSAGE = unchecked((int)0xA0)
    }
}
