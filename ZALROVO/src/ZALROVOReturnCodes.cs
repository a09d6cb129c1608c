/*
 * Gives the parameter helpers purpose-named error values. Each constant is the ExceptionManager
 * code for its case, so the code and its text stay in that class, and these names only choose
 * which one to raise.
 */
namespace ZALROVO
{
    using ZALROVO.Utils;

    /// <summary>
    /// Error values of the parameter helpers; each one is the ExceptionManager code whose text
    /// tells the fault.
    /// </summary>
    internal static class ZALROVOReturnCodes
    {
        /// <summary>
        /// A null argument maps to the general argument error code rather than to one of the
        /// numbered parameter errors.
        /// </summary>
        internal const int NULL_PARAMETER_NOT_ALLOWED = ExceptionManager.ZALROVO_E_ARGUIMENT_EXP;
        internal const int INVALID_DATALENGTH_ATTRIUBTE = ExceptionManager.ZALROVO_PARAMETER_ERROR01;
        internal const int INVALID_PARAMETER_ADDRESS_TYPE = ExceptionManager.ZALROVO_PARAMETER_ERROR02;
        internal const int INVALID_PARAMETER_ADDRESS = ExceptionManager.ZALROVO_PARAMETER_ERROR03;
        internal const int INVALID_PARAMETER_SET_TYPE = ExceptionManager.ZALROVO_PARAMETER_ERROR04;
        internal const int INVALID_PARAMETER_BLOCK_TYPE = ExceptionManager.ZALROVO_PARAMETER_ERROR05;
        internal const int INVALID_PARAMETER_SLAVE_INDEX_TYPE = ExceptionManager.ZALROVO_PARAMETER_ERROR06;
        internal const int INVALID_PARAMETER_SLAVE_EXTENSION_TYPE = ExceptionManager.ZALROVO_PARAMETER_ERROR07;
    }
}
