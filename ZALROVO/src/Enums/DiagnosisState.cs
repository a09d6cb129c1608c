/*
 * Diagnosis states: passive, active, reset or unknown.
 */
namespace ZALROVO.Enums
{
    public enum DiagnosisState
    {
        DIAGNOSIS_PASSIVE,
        DIAGNOSIS_ACTIVE,
        DIAGNOSIS_RESET,
        DIAGNOSIS_UNKNOWN
    }
}
