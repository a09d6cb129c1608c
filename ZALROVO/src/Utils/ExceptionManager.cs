using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using ZALROVO.Exceptions;

namespace ZALROVO.Utils
{
    /// <summary>
    /// Exception Manager is used for converting the exceptions to ealexception according to ealerrcodes
    /// </summary>
    public class ExceptionManager
    {
        /// <summary> 
        /// <para>Constant denoting ZALROVO_S_OK.</para>
        /// <para>Same as CEAL_S_OK</para>
        /// </summary>
        public const int ZALROVO_S_OK = 3538944;

        /// <summary> 
        /// <para>Constant denoting ZALROVO_E_FAIL.</para>
        /// <para>Same as CEAL_E_FAIL</para>
        /// </summary>
        public const int ZALROVO_E_FAIL = -264896511;

        /// <summary>
        /// Constant denoting ZALROVO_E_OUTOFMEMORY
        /// Same as CEAL_E_OUTOFMEMORY
        /// </summary>
        public const int ZALROVO_E_OUTOFMEMORY = -264896508;

        /// <summary>
        /// Constant denoting ZALROVO_E_TIMEOUT
        /// Same as CEAL_E_TIMEOUT
        /// </summary>
        public const int ZALROVO_E_TIMEOUT = -264896507;

        /// <summary>
        /// Constant denoting ZALROVO_E_CONNECTFAILED
        /// Same as CEAL_E_CONNECTFAILED
        /// </summary>
        public const int ZALROVO_E_CONNECTFAILED = -264896505;

        /// <summary> 
        /// Constant denoting ZALROVO_E_BUFFERTOOSHORT
        /// Same as CEAL_E_BUFFERTOOSHORT
        /// </summary>
        public const int ZALROVO_E_BUFFERTOOSHORT = -264896502;

        /// <summary> 
        /// Constant denoting ZALROVO_E_ZALROVO_PATH_NOT_SET
        ///  Same as CEAL_E_ZALROVO_PATH_NOT_SET
        /// </summary>
        public const int ZALROVO_E_ZALROVO_PATH_NOT_SET = -264896501;

        /// <summary>
        /// Constant denoting ZALROVO_E_ERROR_ON_Q_EXECUTION
        /// Same as QWCEAL_E_ERROR_ON_Q_EXECUTION
        /// </summary>
        public const int ZALROVO_E_ERROR_ON_Q_EXECUTION = -264892416;

        /// <summary>
        /// Constant denoting ZALROVO_E_NOTCONNECTED_01
        /// Same as QWCEAL_E_NOTCONNECTED_01
        /// </summary>
        public const int ZALROVO_E_NOTCONNECTED01 = -264892415;

        /// <summary>
        /// Constant denoting ZALROVO_E_PING_FAILED
        /// Same as QWCEAL_E_PING_FAILED
        /// </summary>
        public const int ZALROVO_E_PING_FAILED = -264892414;

        /// <summary>
        /// Constant denoting ZALROVO_E_UNKNOWN_EXP01
        /// Same as QWCEAL_E_UNKNOWN_EXP01
        /// </summary>
        public const int ZALROVO_E_UNKNOWN_EXP01 = -264892413;

        /// <summary>
        /// Constant denoting ZALROVO_E_ERROR01
        /// Same as QWCEAL_E_ERROR01
        /// </summary>
        public const int ZALROVO_E_ERROR01 = -264892412;

        /// <summary>
        /// Constant denoting ZALROVO_E_ERROR02
        /// Same as QWCEAL_E_ERROR02
        /// </summary>
        public const int ZALROVO_E_ERROR02 = -264892411;

        /// <summary>
        /// Constant denoting ZALROVO_E_ERROR03
        /// Same as QWCEAL_E_ERROR03
        /// </summary>
        public const int ZALROVO_E_ERROR03 = -264892410;

        /// <summary> 
        /// Constant denoting ZALROVO_E_ERROR04
        /// Same as QWCEAL_E_ERROR04 
        /// </summary>
        public const int ZALROVO_E_ERROR04 = -264892409;

        /// <summary>
        /// Constant denoting ZALROVO_E_ERROR05
        /// Same as QWCEAL_E_ERROR05
        /// </summary>
        public const int ZALROVO_E_ERROR05 = -264892408;

        /// <summary>
        /// Constant denoting ZALROVO_E_ERROR06
        /// Same as QWCEAL_E_ERROR06
        /// </summary>
        public const int ZALROVO_E_ERROR06 = -264892407;

        /// <summary>
        /// Constant denoting ZALROVO_E_NULLREFERENCE_EXP
        /// Same as QWCEAL_E_NULLREFERENCE_EXP
        /// </summary>
        public const int ZALROVO_E_NULLREFERENCE_EXP = -264892406;

        /// <summary>
        /// Constant denoting ZALROVO_E_NOT_MP_EXP
        /// Same as QWCEAL_E_NOT_MP_EXP
        /// </summary>
        public const int ZALROVO_E_NOT_IMP_EXP = -264892405;

        /// <summary>
        /// Constant denoting ZALROVO_E_NOT_SP_EXP
        /// Same as QWCEAL_E_ZALROVO_NOT_SP_EXP
        /// </summary>
        public const int ZALROVO_E_NOT_SUPPORTED_EXP = -264892404;

        /// <summary>
        /// Constant denoting ZALROVO_E_IO_EXP
        /// Same as QWCEAL_E_IO_EXP
        /// </summary>
        public const int ZALROVO_E_IO_EXP = -264892403;

        /// <summary>
        /// Constant denoting ZALROVO_E_INDEX_EXP
        /// Same as QWCEAL_E_INDEX_EXP
        /// </summary>
        public const int ZALROVO_E_Index_EXP = -264892402;

        /// <summary>
        /// Constant denoting ZALROVO_E_INVALID_CAST_EXP.
        /// Same as QWCEAL_E_ZALROVO_INVALID_CAST_EXP.
        /// </summary>
        public const int ZALROVO_E_InvalidCast_EXP = -264892401;

        /// <summary>
        /// Constant denoting ZALROVO_E_SIC_EXP.
        /// Same as QWCEAL_E_ZALROVO_SIC_EXP.
        /// </summary>
        public const int ZALROVO_E_SOCKET_EXP = -264892400;

        /// <summary>
        ///Constant denoting ZALROVO_E_NOT_IMP_ERR
        /// Same as QWCEAL_E_NOT_IMP_ERR
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", Scope = "member", Justification = "This is kept as it is, as compatibility issue for existing user or zalrovo4c. This needs to updated for in version ZALROVO-SDK-03")]
        public const int ZALROVO_E_UnKnown_MessageType = -264892399;

        /// <summary>
        ///Constant denoting ZALROVO_E_ARG_EXP
        /// Same as QWCEAL_E_ARG_EXP
        /// </summary>
        public const int ZALROVO_E_ARGUIMENT_EXP = -264892398;

        /// <summary>
        /// Constant denoting error while reading parameter b8.00.
        /// </summary>
        public const int ZALROVO_E_ERROR_ON_CONNECT01 = -264892397;

        /// <summary>
        /// The timeout value must be equal or greater than 10000.
        /// </summary>
        public const int ZALROVO_E_ERROR_REBOOT01 = -264892396;


        /// <summary>
        /// Error on reconnecting after reboot..
        /// </summary>
        public const int ZALROVO_E_ERROR_REBOOT02 = -264892395;

        /// <summary>
        /// PLC has permanent control over the drive. 
        /// </summary>
        public const int ZALROVO_E_ERROR_UNDERMLDCONTROL = -264892394;

        /// <summary>
        /// Drive connection is not established.
        /// </summary>
        public const int ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED = -264892393;

        /// <summary>
        /// Error on parsing data to specific type.
        /// </summary>
        public const int ZALROVO_E_ERROR_PARSING_DATA_TO_SPECIFIC_TYPE = -264892392;

        /// <summary>
        /// Error data format(too long or invalid characters).
        /// </summary>
        public const int ZALROVO_E_ERROR_DATA_FORMAT = -264892379;



        /// <summary>
        /// Drive demands initialization to run this zalrovo api
        /// </summary>
        public const int ZALROVO_E_ERROR_INITIALIZE_REQUIRED = -264892391;

        /// <summary>
        /// Unknown protocol type for ZALROVO to initialize.
        /// </summary>
        public const int ZALROVO_E_ERROR_ON_INITIALIZE_UNKNOWN_PROTOCOL = -264892384;

        /// <summary>
        /// Not supported profile type for ZALROVO to initialize.
        /// </summary>
        public const int ZALROVO_E_ERROR_ON_INITIALIZE_NOT_SUPPORTED_PROFILETYPE = -264892383;

        /// <summary>
        /// Error on setting profile type.
        /// </summary>
        public const int ZALROVO_E_ERROR_ON_SETTING_PROFILETYPE = -264892382;

        /// <summary>
        /// Error on activate profiletype.
        /// </summary>
        public const int ZALROVO_E_ERROR_ON_ACTIVATE_PROFILETYPE = -264892381;


        /// <summary>
        /// Initialize error due to cyclically configured parameters.
        /// </summary>
        public const int ZALROVO_E_ERROR_ON_INITIALIZE_CYCLIC_CONFIGURED_PARAMETER = -264892380;

        /// <summary>
        /// Not supported/Invalid operating.
        /// </summary>
        public const int ZALROVO_MOTION_OPR_NOTSUPP = -264241151;

        /// <summary>
        /// Unknown Condition
        /// CEAL_MOTION_UNKNOWN_CONDITION
        /// </summary>
        public const int ZALROVO_MOTION_UNKNOWN_CONDITION = -264241150;

        /// <summary>
        /// Unknown DCP state mode.
        /// CEAL_MOTION_UNKNOWN_DCP_STATE_01
        /// </summary>
        public const int ZALROVO_MOTION_UNKNOWN_DCP_STATE01 = -264241149;

        /// <summary>
        /// Unknown Transition Mode
        /// CEAL_MOTION_UNKNOWN_TRANSITION_MODE
        /// </summary>
        public const int ZALROVO_MOTION_UNKNOWN_TRANSITION_MODE = -264241148;

        /// <summary>
        /// Invalid P-0-1390 value.
        /// </summary>
        public const int ZALROVO_MOTION_PC01 = -264241147;

        /// <summary>
        /// Invalid axis.
        /// </summary>
        public const int ZALROVO_MOTION_ERROR01 = -264241146;

        /// <summary>
        /// Current state is PM. Cannot switch to AF.
        /// </summary>
        public const int ZALROVO_MOTION_ERROR02 = -264241145;

        /// <summary>
        /// Current state is BB. Cannot switch to AF.
        /// </summary>
        public const int ZALROVO_MOTION_ERROR03 = -264241144;

        /// <summary>
        /// Parameter set number should be 1 to 4.
        /// </summary>
        public const int ZALROVO_MOTION_ERROR04 = -264241143;

        /// <summary>
        /// The drive can be rebooted only in state PM. Please set state to PM and reboot.
        /// </summary>
        public const int ZALROVO_MOTION_ERROR05 = -264241142;

        /// <summary>
        /// The drive could not able to find after reboot.
        /// </summary>
        public const int ZALROVO_MOTION_ERROR06 = -264241141;

        /// <summary>
        /// Timeout to switch to power on.
        /// </summary>
        public const int ZALROVO_MOTION_ERROR07 = -264241140;

        /// <summary> 
        /// Timeout to switch to power off.
        /// CEAL_MOTION_ERROR_08
        /// </summary>
        public const int ZALROVO_MOTION_ERROR08 = -264241139;

        /// <summary>
        /// CEAL_MOTION_HOME_ERROR_01
        /// Homing cannot be executed. Drive is not in AF state
        /// </summary>
        public const int ZALROVO_MOTION_HOME_ERROR01 = -264241138;

        /// <summary>
        /// CEAL_MOTION_HOME_WAIT_ERROR
        /// Homing did not completed in the given timeout value.
        /// </summary>
        public const int ZALROVO_MOTION_HOME_WAIT_ERROR = -264241137;

        /// <summary>
        /// CEAL_MOTION_PC_WAIT_ERROR_01
        /// Time out for position reached.
        /// </summary>
        public const int ZALROVO_MOTION_PC_WAIT_ERROR01 = -264241136;

        /// <summary>
        /// CEAL_MOTION_PC_WAIT_ERROR_02
        /// Interpolator is halted, but position is not reached
        /// </summary>
        public const int ZALROVO_MOTION_PC_WAIT_ERROR02 = -264241135;

        /// <summary>
        /// The target velocity is more than max profile velocity. Or target velocity is more than jog velocity.
        /// </summary>
        public const int ZALROVO_MOTION_MOVE_VELOCITY = -264241134;

        /// <summary>
        /// Operation mode is not supported.
        /// </summary>
        public const int ZALROVO_MOTION_OPR_MODE_NOTSUPP = -264241133;

        /// <summary>
        /// Operation mode index is not supported.
        /// </summary>
        public const int ZALROVO_MOTION_OPR_MODE_INDX_NOTSUPP = -264241132;

        /// <summary>
        /// Error on reaching given motion command.
        /// </summary>
        public const int ZALROVO_MOTION_WAIT_ERROR = -264241131;

        /// <summary>
        /// Operation Mode has been changed on wait.
        /// </summary>
        public const int ZALROVO_MOTION_WAIT_ERROR_OP_MODE_CHANGED = -264241130;

        /// <summary>
        /// Interpolator is halted, but position is not reached
        /// </summary>
        public const int ZALROVO_MOTION_WAIT_ERROR_INTERPOLATION_HALTED = -264241129;

        /// <summary>
        /// Time Out to start the given application.
        /// </summary>
        public const int ZALROVO_LOGIC_START_TIMEOUT = -263979007;

        /// <summary>
        /// Time Out to stop the given application.
        /// </summary>
        public const int ZALROVO_LOGIC_STOP_TIMEOUT = -263979006;

        /// <summary>
        /// Time Out to reset-cold the given application.
        /// </summary>
        public const int ZALROVO_LOGIC_RESETCOLD_TIMEOUT = -263979005;

        /// <summary>
        /// Time Out to reset-warm the given application.
        /// </summary>
        public const int ZALROVO_LOGIC_RESETWARM_TIMEOUT = -263979004;

        /// <summary>
        /// More than one application cannot exist.
        /// </summary>
        public const int ZALROVO_LOGIC_ERROR01 = -263979003;

        /// <summary>
        /// Index is out of range
        /// </summary>
        public const int ZALROVO_LOGIC_ERROR02 = -263979002;

        /// <summary>
        /// This datatype is not supported.
        /// </summary>
        public const int ZALROVO_LOGIC_ERROR03 = -263979001;

        /// <summary>
        /// Not supported display format.
        /// </summary>
        public const int ZALROVO_LOGIC_ERROR04 = -263979000;

        /// <summary>
        /// Valid range of DateTime is from Jan 1st 1970 (i.e. DateTime value of  DT#1970-01-01-00:00:00) to Jan 1st 2206 (i.e. DateTime value of DT#2206-02-07-06:28:16).
        /// </summary>
        public const int ZALROVO_LOGIC_ERROR05 = -263978999;

        /// <summary>
        /// Time Out to reset the given application.
        /// </summary>
        public const int ZALROVO_LOGIC_ERROR06 = -263978998;

        /// <summary>
        /// Time Out to reset-warm the given application.
        /// </summary>
        public const int ZALROVO_LOGIC_ERROR07 = -263978997;

        /// <summary>
        /// Size of user string is more than size of string defined
        /// </summary>
        public const int ZALROVO_LOGIC_STR_SIZE_MISMATCH = -263978996;

        /// <summary>
        /// Error on parsing given data to byte according to symbol description.
        /// </summary>
        public const int ZALROVO_LOGIC_ERROR_ON_PARSING_DATA_TO_BYTES = -263978995;

        /// <summary>
        /// The given parameter is not a command parameter.
        /// </summary>
        public const int ZALROVO_PARAMETER_NOT_CMD_PARAMETER = -263716863;

        /// <summary>
        /// Command execution is not successful.
        /// </summary>
        public const int ZALROVO_PARAMETER_CMD_EXECUTION_FAILED = -263716862;

        /// <summary>
        /// Command execution interrupted.
        /// </summary>
        public const int ZALROVO_PARAMETER_CMD_EXECUTION_INTERRUPTED = -263716861;

        /// <summary>
        /// Unknown status of the command
        /// </summary>
        public const int ZALROVO_PARAMETER_CMD_UNKNOWN_STATUS = -263716860;

        /// <summary>
        /// Exception while reading data status.
        /// </summary>
        public const int ZALROVO_PARAMETER_CMD_EXCEPTION01 = -263716859;

        /// <summary>
        /// Could not complete command in the given timeout value.
        /// CEAL_PARAM_CMD_TIMEOUT
        /// </summary>
        public const int ZALROVO_PARAMETER_CMD_TIMEOUT = -263716858;

        /// <summary>
        /// Invalid index of drive parameters.
        /// </summary>
        public const int ZALROVO_PARAMETER_INVALID_INDEX = -263716857;

        /// <summary>
        /// Destination index is not found.
        /// </summary>
        public const int ZALROVO_PARAMETER_DST_INDEX_ERROR01 = -263716856;

        /// <summary>
        /// Parameter file format error.
        /// CEAL_PARAM_FILE_FORMAT_ERROR_01
        /// </summary>
        public const int ZALROVO_PARAMETER_FILE_FORMAT_ERROR01 = -263716855;

        /// <summary>
        /// Error on writting parameters from file.
        /// CEAL_PARAM_FILE_WRITE_ERROR_01
        /// </summary>
        public const int ZALROVO_PARAMETER_FILE_WRITE_ERROR01 = -263716854;

        /// <summary>
        /// Invalid type code.
        /// </summary>
        public const int ZALROVO_PARAMETER_INVALID_TYPECODE = -263716853;


        /// <summary>
        /// The length of the data bytes is not multiple of the element size bytes.
        /// CEAL_PARAM_ERROR_01
        /// </summary>
        public const int ZALROVO_PARAMETER_ERROR01 = -263716852;

        /// <summary>
        /// Invalid address. Only integer or null is alowed
        /// CEAL_PARAM_ERROR_02
        /// </summary>
        public const int ZALROVO_PARAMETER_ERROR02 = -263716851;

        /// <summary>
        /// Only zero is allowed in the address.
        /// CEAL_PARAM_ERROR_03
        /// </summary>
        public const int ZALROVO_PARAMETER_ERROR03 = -263716850;

        /// <summary>
        /// Invalid set. Only integre or null is alowed
        /// CEAL_PARAM_ERROR_04
        /// </summary>
        public const int ZALROVO_PARAMETER_ERROR04 = -263716849;
        /// <summary>
        /// Invalid block. Only integer or null is alowed
        /// CEAL_PARAM_ERROR_05
        /// </summary>
        public const int ZALROVO_PARAMETER_ERROR05 = -263716848;

        /// <summary>
        /// Invalid si. Only integer or null is alowed
        /// CEAL_PARAM_ERROR_06
        /// </summary>
        public const int ZALROVO_PARAMETER_ERROR06 = -263716847;

        /// <summary>
        /// Invalid se. Only integer or null is alowed
        /// CEAL_PARAM_ERROR_07
        /// </summary>
        public const int ZALROVO_PARAMETER_ERROR07 = -263716846;

        /// <summary>
        /// Invalid bits. Cannot evaluate parameter set number.
        /// CEAL_PARAM_ERROR_08
        /// </summary>
        public const int ZALROVO_PARAMETER_ERROR08 = -263716845;

        /// <summary>
        /// Error while reading the idn list.
        /// </summary>
        public const int ZALROVO_PARAMETER_ERROR09 = -263716844;

        /// <summary>
        /// Error while saving the parameters.
        /// CEAL_SYMBOL_ERROR_10
        /// </summary>
        public const int ZALROVO_PARAMETER_ERROR10 = -263716843;

        /// <summary>
        /// User given type is array type. System type is simple type.
        /// CEAL_SYMBOL_ERROR_11
        /// </summary>
        public const int ZALROVO_PARAMETER_ERROR11 = -263716842;

        /// <summary>
        /// The given data type and system type are not compatible.
        /// CEAL_SYMBOL_ERROR_12
        /// </summary>
        public const int ZALROVO_PARAMETER_ERROR12 = -263716841;

        /// <summary>
        /// Array rank is more than 1.
        /// CEAL_SYMBOL_ERROR_13
        /// Note: Not used in ZALROVO 2.0
        /// </summary>
        public const int ZALROVO_PARAMETER_ERROR13 = -263716840;

        /// <summary>
        /// User given type is simple type. System type is array type.
        /// CEAL_SYMBOL_ERROR_14
        /// </summary>
        public const int ZALROVO_PARAMETER_ERROR14 = -263716839;

        /// <summary>
        /// The given data type and system type are not compatible.
        /// CEAL_SYMBOL_ERROR_15
        /// </summary>
        public const int ZALROVO_PARAMETER_ERROR15 = -263716838;

        /// <summary>
        /// CEAL_SYMBOL_ERROR_16
        /// Invalid idn (CEAL_SYMBOLE_INVALID_IDN).
        /// </summary>
        public const int ZALROVO_PARAMETER_ERROR16 = -263716837;

        /// <summary>
        /// INVALID PARAMETER.
        /// </summary>
        public const int ZALROVO_E_ERROR_PARAMETER_FORMAT = -263716836;

        /// <summary>
        /// Invalid drive axes index.
        /// CEAL_SYSTEM_INVALID_INDEX
        /// </summary>
        public const int ZALROVO_SYSTEM_INVALID_INDEX = -263061503;

        /// <summary>
        /// Error on getting the firmware from the drive.
        /// CEAL_SYSTEM_ERROR_01
        /// </summary>
        public const int ZALROVO_SYSTEM_ERROR01 = -263061502;

        /// <summary>
        /// Error on downloading the firmware.
        /// CEAL_SYSTEM_ERROR_02
        /// </summary>
        public const int ZALROVO_SYSTEM_ERROR02 = -263061501;

        /// <summary>
        /// Set condition is not supported now.
        /// CEAL_SYSTEM_ERROR_03
        /// </summary>
        public const int ZALROVO_SYSTEM_ERROR03 = -263061500;

        /// <summary>
        /// Only 8 channels are allowed.
        /// CEAL_SYSTEM_ERROR_04
        /// </summary>
        public const int ZALROVO_OSCILLOSCOPE_CHANNEL01 = -262799359;

        /// <summary>
        /// Browse is already running.
        /// CEAL_SYSTEM_ERROR_05
        /// </summary>
        public const int ZALROVO_BROWSEDEVICE_ALREADYRUNNING = -262143999;

        /// <summary>
        /// Browse is not yet started.
        /// CEAL_SYSTEM_ERROR_06
        /// </summary>
        public const int ZALROVO_BROWSEDEVICE_NOTSTARTED = -262143998;

        /// <summary>
        /// Invalid display format
        /// CEAl_SYBOL_RW_ERROR_0001
        /// </summary>
        public const int ZALROVO_E_SYMBOL_READWRITE_ERROR_0001 = -263913471;

        /// <summary>
        /// Call failed since this peripheral is not connected to any drive.
        /// CEAl_SYBOL_RW_ERROR_0002 
        /// </summary>
        public const int ZALROVO_E_SYMBOL_READWRITE_ERROR_0002 = -263913470;

        /// <summary>
        /// Invalid symbol
        /// CEAl_SYBOL_RW_ERROR_1001
        /// </summary>
        public const int ZALROVO_E_SYMBOL_READWRITE_ERROR_1001 = -263909375;

        /// <summary>
        /// Invalid display format.
        /// CEAl_SYBOL_RW_ERROR_1002 
        /// </summary>
        public const int ZALROVO_E_SYMBOL_READWRITE_ERROR_1002 = -263909374;

        /// <summary> 
        /// The given symbol is not mapped with this peripheral
        /// CEAl_SYBOL_RW_ERROR_1003 
        /// </summary>
        public const int ZALROVO_E_SYMBOL_READWRITE_ERROR_1003 = -263909373;

        /// <summary>
        /// This perihpheral is not initialized.
        /// CEAl_SYBOL_RW_ERROR_1004 
        /// </summary>
        public const int ZALROVO_E_SYMBOL_READWRITE_ERROR_1004 = -263909372;

        /// <summary>
        /// Service ID should be less then 65535.
        /// CEAl_SYBOL_RW_ERROR_2001
        /// </summary>
        public const int ZALROVO_E_SYMBOL_READWRITE_ERROR_2001 = -263905279;

        /// <summary>
        /// Attribute shoul be less then 65535.
        /// CEAl_SYBOL_RW_ERROR_2002 
        /// </summary>
        public const int ZALROVO_E_SYMBOL_READWRITE_ERROR_2002 = -263905278;

        /// <summary>
        /// Mode should be less then 65535.
        /// CEAl_SYBOL_RW_ERROR_2003 
        /// </summary>
        public const int ZALROVO_E_SYMBOL_READWRITE_ERROR_2003 = -263905277;

        /// <summary>
        /// Axis number should be less then 65535.
        /// CEAl_SYBOL_RW_ERROR_2004 
        /// </summary>
        public const int ZALROVO_E_SYMBOL_READWRITE_ERROR_2004 = -263905276;

        /// <summary>
        /// The given parameter not read the variable manager XML file.
        /// CEAl_VAR_RW_ERROR_0000 
        /// </summary>
        public const int ZALROVO_E_PARAMETER_READWRITE_ERROR_0000 = -263651328;

        /// <summary>
        /// This parameter read is not supporetd in this driver module.
        /// CEAl_VAR_RW_ERROR_0001 
        /// </summary>
        public const int ZALROVO_E_PARAMETER_READWRITE_ERROR_0001 = -263651327;

        /// <summary>
        /// Invalid connection type
        /// CEAl_VAR_RW_ERROR_0009 
        /// </summary>
        public const int ZALROVO_E_PARAMETER_READWRITE_ERROR_0009 = -263651319;

        /// <summary>
        /// Not mapped In ZALROVO_Variable_12.xml -> Var_RW_Handler
        /// CEAl_VAR_RW_ERROR_1001 
        /// </summary>
        public const int ZALROVO_E_PARAMETER_READWRITE_ERROR_1001 = -263647231;

        /// <summary>
        /// Invalid connection type
        /// CEAl_VAR_RW_ERROR_1009 
        /// </summary>
        public const int ZALROVO_E_PARAMETER_READWRITE_ERROR_1009 = -263647223;

        /// <summary>
        /// Invalid arguments... pnId
        /// CEAl_VAR_RW_ERROR_2001 
        /// </summary>
        public const int ZALROVO_E_PARAMETER_READWRITE_ERROR_2001 = -263643135;

        /// <summary>
        /// Parameter not found. Check the name
        /// CEAl_VAR_RW_ERROR_2002 
        /// </summary>
        public const int ZALROVO_E_PARAMETER_READWRITE_ERROR_2002 = -263643134;

        /// <summary>
        /// failed to get current user level
        /// CEAl_VAR_RW_ERROR_2003 
        /// </summary>
        public const int ZALROVO_E_PARAMETER_READWRITE_ERROR_2003 = -263643133;

        /// <summary>
        /// Parameter not found for user level
        /// CEAl_VAR_RW_ERROR_2004 
        /// </summary>
        public const int ZALROVO_E_PARAMETER_READWRITE_ERROR_2004 = -263643132;

        /// <summary>
        /// Invalid call
        /// CEAl_VAR_RW_ERROR_2005 
        /// </summary>
        public const int ZALROVO_E_PARAMETER_READWRITE_ERROR_2005 = -263643131;

        /// <summary>
        /// unable to sync block based rw
        /// CEAl_VAR_RW_ERROR_3002 
        /// </summary>
        public const int ZALROVO_E_PARAMETER_READWRITE_ERROR_3002 = -263639038;

        /// <summary>
        /// Invalid Params
        /// CEAl_VAR_RW_ERROR_3003 
        /// </summary>
        public const int ZALROVO_E_PARAMETER_READWRITE_ERROR_3003 = -263639037;

        /// <summary>
        /// unable to perform var_read operation
        /// CEAl_VAR_RW_ERROR_3004 
        /// </summary>
        public const int ZALROVO_E_PARAMETER_READWRITE_ERROR_3004 = -263639036;

        /// <summary>
        /// unable to perform var_write operation
        /// CEAl_VAR_RW_ERROR_3005 
        /// </summary>
        public const int ZALROVO_E_PARAMETER_READWRITE_ERROR_3005 = -263639035;

        /// <summary>
        /// User defined error
        /// CEAl_VAR_RW_ERROR_4001 
        /// </summary>
        public const int ZALROVO_E_PARAMETER_READWRITE_ERROR_4001 = -263634943;

        /// <summary>
        /// Invalid Params
        /// CEAl_VAR_RW_ERROR_4002 
        /// </summary>
        public const int ZALROVO_E_PARAMETER_READWRITE_ERROR_4002 = -263634942;

        /// <summary>
        /// Invalid call
        /// CEAl_VAR_RW_ERROR_4003 
        /// </summary>
        public const int ZALROVO_E_PARAMETER_READWRITE_ERROR_4003 = -263634941;

        /// <summary>
        /// Invalid Params
        /// CEAl_VAR_RW_ERROR_4004 
        /// </summary>
        public const int ZALROVO_E_PARAMETER_READWRITE_ERROR_4004 = -263634940;

        /// <summary>
        /// unable to perform par_read operation
        /// CEAl_VAR_RW_ERROR_4005 
        /// </summary>
        public const int ZALROVO_E_PARAMETER_READWRITE_ERROR_4005 = -263634939;

        /// <summary>
        /// The given symbol is not mapped with this peripheral
        /// CEAl_VAR_RW_ERROR_5001 
        /// </summary>
        public const int ZALROVO_E_PARAMETER_READWRITE_ERROR_5001 = -263630847;

        /// <summary>
        /// Peripheral not initialized. Call connect / reconnect methods
        /// CEAl_VAR_RW_ERROR_5002 
        /// </summary>
        public const int ZALROVO_E_PARAMETER_READWRITE_ERROR_5002 = -263630846;

        /// <summary>
        /// unable to create peripheral similar to the given symbol, in execution
        /// CEAl_VAR_RW_ERROR_5003 
        /// </summary>
        public const int ZALROVO_E_PARAMETER_READWRITE_ERROR_5003 = -263630845;

        /// <summary>
        /// Unable to perform var_read operation
        /// CEAl_VAR_RW_ERROR_5004 
        /// </summary>
        public const int ZALROVO_E_PARAMETER_READWRITE_ERROR_5004 = -263630844;

        /// <summary>
        /// unable to perform var_write operation
        /// CEAl_VAR_RW_ERROR_5005 
        /// </summary>
        public const int ZALROVO_E_PARAMETER_READWRITE_ERROR_5005 = -263630843;

        /// <summary>
        /// unable to sync block based rw
        /// CEAl_VAR_RW_ERROR_6001 
        /// </summary>
        public const int ZALROVO_E_PARAMETER_READWRITE_ERROR_6001 = -263626751;

        /// <summary>
        /// Invalid Params
        /// CEAl_VAR_RW_ERROR_6002 
        /// </summary>
        public const int ZALROVO_E_PARAMETER_READWRITE_ERROR_6002 = -263626750;

        /// <summary>
        /// unable to perform var_read operation
        /// CEAl_VAR_RW_ERROR_6003 
        /// </summary>
        public const int ZALROVO_E_PARAMETER_READWRITE_ERROR_6003 = -263626749;

        /// <summary>
        /// unable to perform var_write operation
        /// CEAl_VAR_RW_ERROR_6004 
        /// </summary>
        public const int ZALROVO_E_PARAMETER_READWRITE_ERROR_6004 = -263626748;

        /// <summary>
        /// Invalid call
        /// CEAl_VAR_RW_ERROR_6005 
        /// </summary>
        public const int ZALROVO_E_PARAMETER_READWRITE_ERROR_6005 = -263626747;

        /// <summary>
        /// unable to get first object in drive object list
        /// CEAl_VAR_RW_ERROR_7002 
        /// </summary>
        public const int ZALROVO_E_PARAMETER_READWRITE_ERROR_7002 = -263622654;

        /// <summary>
        /// Invalid Params
        /// CEAl_VAR_RW_ERROR_7003 
        /// </summary>
        public const int ZALROVO_E_PARAMETER_READWRITE_ERROR_7003 = -263622653;

        /// <summary>
        /// Invalid Params
        /// CEAl_VAR_RW_ERROR_7004 
        /// </summary>
        public const int ZALROVO_E_PARAMETER_READWRITE_ERROR_7004 = -263622652;

        /// <summary>
        /// Invalid Params
        /// CEAl_VAR_RW_ERROR_7005 
        /// </summary>
        public const int ZALROVO_E_PARAMETER_READWRITE_ERROR_7005 = -263622651;

        /// <summary>
        /// unable to perform var_read operation
        /// CEAl_VAR_RW_ERROR_7006 
        /// </summary>
        public const int ZALROVO_E_PARAMETER_READWRITE_ERROR_7006 = -263622650;

        /// <summary>
        /// unable to perform var_write operation
        /// CEAl_VAR_RW_ERROR_7007 
        /// </summary>
        public const int ZALROVO_E_PARAMETER_READWRITE_ERROR_7007 = -263622649;

        /// <summary>
        /// Invalid Params
        /// CEAl_VAR_RW_ERROR_7008 
        /// </summary>
        public const int ZALROVO_E_PARAMETER_READWRITE_ERROR_7008 = -263622648;

        /// <summary>
        /// unable to sync block based rw
        /// CEAl_VAR_RW_ERROR_7009 
        /// </summary>
        public const int ZALROVO_E_PARAMETER_READWRITE_ERROR_7009 = -263622647;

        /// <summary>
        /// Invalid Params
        /// CEAl_VAR_RW_ERROR_700a 
        /// </summary>
        public const int ZALROVO_E_PARAMETER_READWRITE_ERROR_700a = -263622646;

        /// <summary>
        /// unable to create rw objcomm
        /// CEAl_VAR_RW_ERROR_700b 
        /// </summary>
        public const int ZALROVO_E_PARAMETER_READWRITE_ERROR_700b = -263622645;

        /// <summary>
        /// Iddn invalid
        /// CEAl_VAR_RW_ERROR_700c 
        /// </summary>
        public const int ZALROVO_E_PARAMETER_READWRITE_ERROR_700c = -263622644;

        /// <summary>
        /// unable to perform var_read operation
        /// CEAl_VAR_RW_ERROR_700d 
        /// </summary>
        public const int ZALROVO_E_PARAMETER_READWRITE_ERROR_700d = -263622643;

        /// <summary>
        /// unable to perform var_write operation
        /// CEAl_VAR_RW_ERROR_700e 
        /// </summary>
        public const int ZALROVO_E_PARAMETER_READWRITE_ERROR_700e = -263622642;

        /// <summary>
        /// Invalid Params
        /// CEAl_VAR_RW_ERROR_700f 
        /// </summary>
        public const int ZALROVO_E_PARAMETER_READWRITE_ERROR_700f = -263622641;

        /// <summary>
        /// The variable could not be found in the given path for symbols txt
        /// CEAl_VAR_RW_ERROR_7010 
        /// </summary>
        public const int ZALROVO_E_PARAMETER_READWRITE_ERROR_7010 = -263622640;

        /// <summary>
        /// The variable id could not be found in the given path for p-0 XML
        /// CEAl_VAR_RW_ERROR_7011 
        /// </summary>
        public const int ZALROVO_E_PARAMETER_READWRITE_ERROR_7011 = -263622639;

        /// <summary>
        /// Invalid datatype
        /// CEAl_VAR_RW_ERROR_7012 
        /// </summary>
        public const int ZALROVO_E_PARAMETER_READWRITE_ERROR_7012 = -263622638;

        /// <summary>
        /// Invalid datatype
        /// CEAl_VAR_RW_ERROR_7013 
        /// </summary>
        public const int ZALROVO_E_PARAMETER_READWRITE_ERROR_7013 = -263622637;

        /// <summary>
        /// Invalid datatype
        /// CEAl_VAR_RW_ERROR_7014 
        /// </summary>
        public const int ZALROVO_E_PARAMETER_READWRITE_ERROR_7014 = -263622636;

        /// <summary>
        /// Invalid params
        /// CEAl_VAR_RW_ERROR_7015 
        /// </summary>
        public const int ZALROVO_E_PARAMETER_READWRITE_ERROR_7015 = -263622635;

        /// <summary>
        /// Cannot connect to an invalid node
        /// CEAl_VAR_RW_ERROR_7101 
        /// </summary>
        public const int ZALROVO_E_PARAMETER_READWRITE_ERROR_7101 = -263622399;

        /// <summary>
        /// Unable to write to device cache. Cache RW flag may be CACHE_WRITE_TO_BOTH_DEVICE_AND_CACHE
        /// CEAl_VAR_RW_ERROR_7102 
        /// </summary>
        public const int ZALROVO_E_PARAMETER_READWRITE_ERROR_7102 = -263622398;

        /// <summary>
        /// Unable to perform Device access based RW
        /// CEAl_VAR_RW_ERROR_7103 
        /// </summary>
        public const int ZALROVO_E_PARAMETER_READWRITE_ERROR_7103 = -263622397;

        /// <summary>
        /// Unable to write to device. Cache RW flag may be CACHE_WRITE_TO_DEVICE_AND_REFRESH_CACHE
        /// CEAl_VAR_RW_ERROR_7104 
        /// </summary>
        public const int ZALROVO_E_PARAMETER_READWRITE_ERROR_7104 = -263622396;

        /// <summary>
        /// Invalid call
        /// CEAl_VAR_RW_ERROR_7105 
        /// </summary>
        public const int ZALROVO_E_PARAMETER_READWRITE_ERROR_7105 = -263622395;

        /// <summary>
        /// Invalid call
        /// CEAl_VAR_RW_ERROR_7106
        /// </summary>
        public const int ZALROVO_E_PARAMETER_READWRITE_ERROR_7106 = -263622394;

        /// <summary>
        /// Attempt to read from invalid drive instance
        /// CEAl_VAR_RW_ERROR_7107 
        /// </summary>
        public const int ZALROVO_E_PARAMETER_READWRITE_ERROR_7107 = -263622393;

        /// <summary>
        /// Invalid call
        /// CEAl_VAR_RW_ERROR_7108 
        /// </summary>
        public const int ZALROVO_E_PARAMETER_READWRITE_ERROR_7108 = -263622392;

        /// <summary>
        /// Connection type not supported
        /// CEAl_VAR_RW_ERROR_7109 
        /// </summary>
        public const int ZALROVO_E_PARAMETER_READWRITE_ERROR_7109 = -263622391;

        /// <summary>
        /// unable to validate device
        /// CEAl_VAR_RW_ERROR_710a 
        /// </summary>
        public const int ZALROVO_E_PARAMETER_READWRITE_ERROR_710a = -263622390;

        /// <summary>
        /// Assert false
        /// CEAl_VAR_RW_ERROR_d000 
        /// </summary>
        public const int ZALROVO_E_PARAMETER_READWRITE_ERROR_d000 = -263598080;

        /// <summary>
        /// Assert failure
        /// CEAl_VAR_RW_ERROR_d001 
        /// </summary>
        public const int ZALROVO_E_PARAMETER_READWRITE_ERROR_d001 = -263598079;

        /// <summary>
        /// Check failure
        /// CEAl_VAR_RW_ERROR_d002 
        /// </summary>
        public const int ZALROVO_E_PARAMETER_READWRITE_ERROR_d002 = -263598078;

        /// <summary>
        /// Check failue
        /// CEAl_VAR_RW_ERROR_d003 
        /// </summary>
        public const int ZALROVO_E_PARAMETER_READWRITE_ERROR_d003 = -263598077;

        /// <summary>
        /// return value check
        /// CEAl_VAR_RW_ERROR_d004 
        /// </summary>
        public const int ZALROVO_E_PARAMETER_READWRITE_ERROR_d004 = -263598076;

        /// <summary>
        /// Not yet implemented
        /// CEAl_VAR_RW_ERROR_d005 
        /// </summary>
        public const int ZALROVO_E_PARAMETER_READWRITE_ERROR_d005 = -263598075;

        /// <summary>
        /// Null pointer error.
        /// CEAl_VAR_RW_ERROR_d006 
        /// </summary>
        public const int ZALROVO_E_PARAMETER_READWRITE_ERROR_d006 = -263598074;

        /// <summary>
        /// Timeout while transition to target mode.
        /// </summary>
        public const int ZALROVO_POWERSUPPLY_TRANSITION_TIMEOUT = -263192576;

        /// <summary>
        /// Error while setting up operation mode in power supply.CEAL_POWERSUPPLY_ERROR_01
        /// </summary>
        public const int ZALROVO_POWERSUPPLY_ERROR01 = -263192575;

        /// <summary>
        /// Unknown state error in power supply.CEAL_POWERSUPPLY_ERROR_02
        /// </summary>
        public const int ZALROVO_POWERSUPPLY_ERROR02 = -263192574;

        /// <summary>
        /// Error while transitioning to target mode.
        /// </summary>
        public const int ZALROVO_POWERSUPPLY_TRANSITION_ERROR = -263192573;

        /// <summary>
        /// This method converts the occured exception in the ZALROVO SP to the ealerrcodes
        /// </summary>
        /// <param name="ex">Exception from the ZALROVO.</param>
        /// <returns>ZALROVO Exception in the form of ealerrcode itentifier.</returns>
        internal ZALROVOException CheckAndConvertException(Exception ex)
        {
            // This value is always overwritten by one of the branches below, so the result never
            // depends on this cast alone.
            ZALROVOException converted_ex = ex as ZALROVOException;

            //Internal OS Exceptions are converted to ZALROVOException as ZALROVO_E_OUTOFMEMORY
            if (ex is OutOfMemoryException)
            {
                // The type tests run in this order, and the first match wins. A type that derives
                // from two of the tested bases takes the code of the earlier test. For example, an
                // ArgumentOutOfRangeException is caught by the ArgumentException test.
                converted_ex = new ZALROVOException(ExceptionManager.ZALROVO_E_OUTOFMEMORY, ex);
            }
            else if (ex is NullReferenceException)
            {
                converted_ex = new ZALROVOException(ExceptionManager.ZALROVO_E_NULLREFERENCE_EXP, ex);
            }
            else if (ex is NotImplementedException)
            {
                converted_ex = new ZALROVOException(ExceptionManager.ZALROVO_E_NOT_IMP_EXP, ex);
            }
            else if (ex is NotSupportedException)
            {
                converted_ex = new ZALROVOException(ExceptionManager.ZALROVO_E_NOT_SUPPORTED_EXP, ex);
            }
            else if (ex is System.IO.IOException)
            {
                // The IOException test also covers its subclasses, such as FileNotFoundException
                // and DirectoryNotFoundException, so they all map to ZALROVO_E_IO_EXP.
                converted_ex = new ZALROVOException(ExceptionManager.ZALROVO_E_IO_EXP, ex);
            }
            else if (ex is IndexOutOfRangeException)
            {
                converted_ex = new ZALROVOException(ExceptionManager.ZALROVO_E_Index_EXP, ex);
            }
            else if (ex is InvalidCastException)
            {
                converted_ex = new ZALROVOException(ExceptionManager.ZALROVO_E_InvalidCast_EXP, ex);
            }
            else if (ex is System.Net.Sockets.SocketException)
            {
                converted_ex = new ZALROVOException(ExceptionManager.ZALROVO_E_SOCKET_EXP, ex);
            }
            else if (ex is System.ArgumentException)
            {
                // ArgumentNullException and ArgumentOutOfRangeException derive from
                // ArgumentException, so they end up here with ZALROVO_E_ARGUIMENT_EXP.
                converted_ex = new ZALROVOException(ExceptionManager.ZALROVO_E_ARGUIMENT_EXP, ex);
            }

                #region EO Execptions converted in ZALROVO ZALROVO_E_Chk_Argument

            else if (ex is ZALROVOException)
            {
                // An exception that is already an ZALROVOException keeps its own error code and is
                // reused as the same instance, not wrapped again.
                converted_ex = (ZALROVOException)ex;
            }
            else
            {
                //all other exceptions ZALROVO_E_FAIL
                converted_ex = new ZALROVOException(ExceptionManager.ZALROVO_E_FAIL, ex);
                // Only the fallback ZALROVO_E_FAIL wrapper copies the old stack trace. The typed
                // mappings above rely on passing ex as the inner exception.
                converted_ex.AddOldStackTrace(ex);
            }

            #endregion EO Execptions converted in ZALROVO ZALROVO_E_Chk_Argument
            // The message of the incoming exception is set on the result, for wrapped and reused
            // ZALROVOExceptions alike. A null ex throws NullReferenceException at the first type test,
            // so this line is never reached with null.
            converted_ex.SetExceptionMsg(ex.Message);
            // Each conversion replaces the stored exception, so only the most recent fault is kept
            // for GetMessageOfLastException and GetCallStackOfLastException.
            this._lastOccuredExcpetion = converted_ex;
            return converted_ex;
        }

        /// <summary>
        /// Gets error code from errorcode.xml based on error id.
        /// </summary>
        /// <param name="errorID">Error id from ealerrcodes.</param>
        /// <returns>Error code from errorcode.xml by comparing the constant integer.</returns>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Scope = "member", Justification = "Current code is more readable.")]
        [SuppressMessage("Microsoft.Maintainability", "CA1505:AvoidUnmantainableCode", Scope = "member", Justification = "Current code is more readable.")]
        public static string GetErrorText(int errorID)
        {
            // The value assigned here is always replaced, because every branch below sets str.
            string str = "";
            // The two range checks run before the switch. Any code inside either range is answered
            // by ErrorCodes and never reaches a case below, even if a case exists for it.
            if (errorID >= -263913472 &&
                errorID <= -263847937)
            {
                // Codes from -263913472 up to -263847937 (a span of 65536) are passed on as an
                // offset from the bottom of the range. For example,
                // ZALROVO_E_SYMBOL_READWRITE_ERROR_1001 (-263909375) gives offset 4097 and
                // ZALROVO_E_SYMBOL_READWRITE_ERROR_0002 (-263913470) gives offset 2. Because errorID
                // is at least the lower bound here, the difference is never negative, so the cast
                // to UInt32 cannot wrap.
                UInt32 wMinErrorCode = (UInt32)(errorID - -263913472);
                str = ErrorCodes.GetErrorCodeForSymbolVarRW(wMinErrorCode);
            }
            else if (errorID >= ExceptionManager.ZALROVO_E_PARAMETER_READWRITE_ERROR_0000 &&
                errorID <= -263585793)
            {
                // Codes from ZALROVO_E_PARAMETER_READWRITE_ERROR_0000 (-263651328) up to -263585793
                // are passed on as an offset from that constant. For example,
                // ZALROVO_E_PARAMETER_READWRITE_ERROR_2002 (-263643134) gives 8194, and
                // ZALROVO_E_PARAMETER_READWRITE_ERROR_d006 (-263598074) gives 53254. The power supply
                // codes near -263192576 lie outside this range, so they fall through to the
                // switch.
                UInt32 wMinErrorCode = (UInt32)(errorID - ExceptionManager.ZALROVO_E_PARAMETER_READWRITE_ERROR_0000);
                str = ErrorCodes.GetErrorCode(wMinErrorCode);
            }
            else
            {
                // Codes outside both ranges are matched by exact value. A constant added to the
                // class needs its own case here, or it falls to the default text.
                // ZALROVO_MOTION_MOVE_VELOCITY, ZALROVO_MOTION_WAIT_ERROR_INTERPOLATION_HALTED,
                // ZALROVO_POWERSUPPLY_TRANSITION_ERROR, ZALROVO_E_ZALROVO_PATH_NOT_SET,
                // ZALROVO_E_ERROR_PARAMETER_FORMAT and ZALROVO_S_OK have no case and currently get
                // "Unknown error id.".
                switch (errorID)
                {
                    case ExceptionManager.ZALROVO_E_FAIL:
                        str = "General error during function call.";
                        break;
                    case ExceptionManager.ZALROVO_E_OUTOFMEMORY:
                        str = "Out of memory or resources (RAM, sockets, handles, disk space ...).";
                        break;
                    case ExceptionManager.ZALROVO_E_TIMEOUT:
                        str = "Timeout during function call.";
                        break;
                    case ExceptionManager.ZALROVO_E_CONNECTFAILED:
                        str = "Connection failed.";
                        break;
                    case ExceptionManager.ZALROVO_E_BUFFERTOOSHORT:
                        str = "Given buffer is too short.";
                        break;
                    case ExceptionManager.ZALROVO_E_ERROR_ON_Q_EXECUTION:
                        str = "Error on queue execution.";
                        break;
                    case ExceptionManager.ZALROVO_E_NOTCONNECTED01:
                        str = "Not connected connected to the drive";
                        break;
                    case ExceptionManager.ZALROVO_E_PING_FAILED:
                        str = "Ping execution is failed.";
                        break;
                    case ExceptionManager.ZALROVO_E_UNKNOWN_EXP01:
                        str = "Unknown exception on read/write.";
                        break;
                    case ExceptionManager.ZALROVO_E_ERROR01:
                        str = "The drive is on. It can not be initialized.";
                        break;
                    case ExceptionManager.ZALROVO_E_ERROR02:
                        str = "Invalid bit index and Value.";
                        break;
                    case ExceptionManager.ZALROVO_E_ERROR03:
                        str = "Timeout exception. Unknown reason.";
                        break;
                    case ExceptionManager.ZALROVO_E_ERROR04:
                        str = "Could not switch power on. PLC has permanent control over the drive.";
                        break;
                    case ExceptionManager.ZALROVO_E_ERROR05:
                        str = "Could not switch power on. Communication protocol is SERCOS.";
                        break;
                    case ExceptionManager.ZALROVO_E_ERROR06:
                        str = "Timeout while switching power on. Unknown reason.";
                        break;
                    case ExceptionManager.ZALROVO_E_NULLREFERENCE_EXP:
                        str = "Null reference exception.";
                        break;
                    case ExceptionManager.ZALROVO_E_NOT_IMP_EXP:
                        str = "Not implemented exception.";
                        break;
                    case ExceptionManager.ZALROVO_E_NOT_SUPPORTED_EXP:
                        str = "Not supported exception.";
                        break;
                    case ExceptionManager.ZALROVO_E_IO_EXP:
                        str = "IO(File or directory) exception.";
                        break;
                    case ExceptionManager.ZALROVO_E_Index_EXP:
                        str = "Index out of range exception.";
                        break;
                    case ExceptionManager.ZALROVO_E_InvalidCast_EXP:
                        str = "Invalid cast exception.";
                        break;
                    case ExceptionManager.ZALROVO_E_SOCKET_EXP:
                        str = "Socket exception.";
                        break;
                    case ExceptionManager.ZALROVO_E_UnKnown_MessageType:
                        str = "Service not supported by the server.";
                        break;
                    case ExceptionManager.ZALROVO_E_ARGUIMENT_EXP:
                        str = "Invalid arguiment.";
                        break;
                    case ExceptionManager.ZALROVO_E_ERROR_ON_CONNECT01:
                        str = "Error while reading parameter b8.00.";
                        break;
                    case ExceptionManager.ZALROVO_E_ERROR_REBOOT01:
                        str = "The timeout value must be equal or greater than 10000";
                        break;
                    case ExceptionManager.ZALROVO_E_ERROR_REBOOT02:
                        str = "Error on reconnecting after reboot.";
                        break;
                    case ExceptionManager.ZALROVO_E_ERROR_UNDERMLDCONTROL:
                        str = "Drive can not be initialized. PLC has permanent control over the drive and user can still access the parameters";
                        break;
                    case ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED:
                        str = "Connection to a Drive is not established from this object.";
                        break;
                    case ExceptionManager.ZALROVO_E_ERROR_PARSING_DATA_TO_SPECIFIC_TYPE:
                        str = "Error on parsing data to specific type.";
                        break;
                    case ExceptionManager.ZALROVO_E_ERROR_INITIALIZE_REQUIRED:
                        str = "Drive need to initialize to run this API.";
                        break;
                    case ExceptionManager.ZALROVO_E_ERROR_ON_INITIALIZE_UNKNOWN_PROTOCOL:
                        str = "Unknown/unhandled protocol for ZALROVO to initialize.";
                        break;
                    case ExceptionManager.ZALROVO_E_ERROR_ON_INITIALIZE_NOT_SUPPORTED_PROFILETYPE:
                        str = "Not supported profile type for ZALROVO to initialize.";
                        break;
                    case ExceptionManager.ZALROVO_E_ERROR_ON_SETTING_PROFILETYPE:
                        str = "Error on setting profile type. This profile type is may not be supported in this communication protocol.";
                        break;
                    case ExceptionManager.ZALROVO_E_ERROR_ON_ACTIVATE_PROFILETYPE:
                        str = "Error on activate profile.";
                        break;
                    case ExceptionManager.ZALROVO_E_ERROR_ON_INITIALIZE_CYCLIC_CONFIGURED_PARAMETER:
                        str = "Initialize error due to cyclically configured parameters.";
                        break;
                    case ExceptionManager.ZALROVO_E_ERROR_DATA_FORMAT:
                        str = "Error in data format.";
                        break;

                    case ExceptionManager.ZALROVO_MOTION_OPR_NOTSUPP:
                        str = "Operating data not supported.";
                        break;

                    case ExceptionManager.ZALROVO_MOTION_UNKNOWN_CONDITION:
                        str = "Unknown Condition";
                        break;

                    case ExceptionManager.ZALROVO_MOTION_UNKNOWN_DCP_STATE01:
                        str = "Unknown DCP state mode.";
                        break;

                    case ExceptionManager.ZALROVO_MOTION_UNKNOWN_TRANSITION_MODE:
                        str = "Unknown TransitionMode";
                        break;

                    case ExceptionManager.ZALROVO_MOTION_PC01:
                        str = "Invalid P-0-1390 value";
                        break;

                    case ExceptionManager.ZALROVO_MOTION_ERROR01:
                        str = "Invalid axis.";
                        break;

                    case ExceptionManager.ZALROVO_MOTION_ERROR02:
                        str = "Current state is PM. Cannot switch to AF.";
                        break;

                    case ExceptionManager.ZALROVO_MOTION_ERROR03:
                        str = "Current state is BB. Cannot switch to AF.";
                        break;

                    case ExceptionManager.ZALROVO_MOTION_ERROR04:
                        str = "Parameter set number should be 1 to 4";
                        break;

                    case ExceptionManager.ZALROVO_MOTION_ERROR05:
                        str = "The drive can be rebooted in state PM. Please switch to PM and reboot.";
                        break;

                    case ExceptionManager.ZALROVO_MOTION_ERROR06:
                        str = "The device could not able to find after reboot.";
                        break;

                    case ExceptionManager.ZALROVO_MOTION_ERROR07:
                        str = "Timeout to switch to Power on.";
                        break;

                    case ExceptionManager.ZALROVO_MOTION_ERROR08:
                        str = "Timeout to switch to Power off.";
                        break;

                    case ExceptionManager.ZALROVO_MOTION_HOME_ERROR01:
                        str = "Homing cannot be executed. Drive is not in AF state.";
                        break;

                    case ExceptionManager.ZALROVO_MOTION_HOME_WAIT_ERROR:
                        str = "Homing did not completed in the given timeout value.";
                        break;

                    case ExceptionManager.ZALROVO_MOTION_PC_WAIT_ERROR01:
                        str = "Time out for position reached";
                        break;

                    case ExceptionManager.ZALROVO_MOTION_PC_WAIT_ERROR02:
                        str = "Interpolator is halted, but position is not reached.";
                        break;

                    case ExceptionManager.ZALROVO_MOTION_OPR_MODE_NOTSUPP:
                        str = "Operating mode not supported.";
                        break;

                    case ExceptionManager.ZALROVO_MOTION_OPR_MODE_INDX_NOTSUPP:
                        str = "Operating mode index not supported.";
                        break;

                    case ExceptionManager.ZALROVO_MOTION_WAIT_ERROR:
                        str = "Error on reaching given motion command.";
                        break;

                    case ExceptionManager.ZALROVO_MOTION_WAIT_ERROR_OP_MODE_CHANGED:
                        str = "Operating mode has been changed on wait.";
                        break;

                    case ExceptionManager.ZALROVO_LOGIC_START_TIMEOUT:
                        str = "Time out to start application.";
                        break;

                    case ExceptionManager.ZALROVO_LOGIC_STOP_TIMEOUT:
                        str = "Time out to stop application.";
                        break;

                    case ExceptionManager.ZALROVO_LOGIC_RESETCOLD_TIMEOUT:
                        str = "Time out to reset cold application.";
                        break;

                    case ExceptionManager.ZALROVO_LOGIC_RESETWARM_TIMEOUT:
                        str = "Time out to reset warm application.";
                        break;

                    case ExceptionManager.ZALROVO_LOGIC_ERROR01:
                        str = "More than one appplication cannot be exists.";
                        break;

                    case ExceptionManager.ZALROVO_LOGIC_ERROR02:
                        str = "Index is out of range.";
                        break;

                    case ExceptionManager.ZALROVO_LOGIC_ERROR03:
                        str = "This datatype is not supported.";
                        break;

                    case ExceptionManager.ZALROVO_LOGIC_ERROR04:
                        str = "Not supported display format.";
                        break;

                    case ExceptionManager.ZALROVO_LOGIC_ERROR05:
                        str = "The date time should be higer than DT#1970-1-1-00:00:00";
                        break;

                    case ExceptionManager.ZALROVO_LOGIC_ERROR06:
                        str = "Time out to Reset.";
                        break;

                    case ExceptionManager.ZALROVO_LOGIC_ERROR07:
                        str = "Time out to reset warm application.";
                        break;

                    case ExceptionManager.ZALROVO_LOGIC_STR_SIZE_MISMATCH:
                        str = "Size of user string is more than size of string defined.";
                        break;

                    case ExceptionManager.ZALROVO_LOGIC_ERROR_ON_PARSING_DATA_TO_BYTES:
                        str = "Error on parsing given data to byte according to symbol description.";
                        break;

                    case ExceptionManager.ZALROVO_PARAMETER_NOT_CMD_PARAMETER:
                        str = "The given parameter is not a command parameter.";
                        break;

                    case ExceptionManager.ZALROVO_PARAMETER_CMD_EXECUTION_FAILED:
                        str = "Command execution is not successful.";
                        break;

                    case ExceptionManager.ZALROVO_PARAMETER_CMD_EXECUTION_INTERRUPTED:
                        str = "Command execution interrupted.";
                        break;

                    case ExceptionManager.ZALROVO_PARAMETER_CMD_UNKNOWN_STATUS:
                        str = "Unknown status of the command.";
                        break;

                    case ExceptionManager.ZALROVO_PARAMETER_CMD_EXCEPTION01:
                        str = "Exception while reading data status.";
                        break;

                    case ExceptionManager.ZALROVO_PARAMETER_CMD_TIMEOUT:
                        // This text holds a composite format placeholder. Callers that show it
                        // without string.Format see the literal "{0}".
                        str = "Could not complete command in the given timeout value {0}";
                        break;

                    case ExceptionManager.ZALROVO_PARAMETER_INVALID_INDEX:
                        str = "Invalid index";
                        break;

                    case ExceptionManager.ZALROVO_PARAMETER_DST_INDEX_ERROR01:
                        str = "Destination index is not found.";
                        break;

                    case ExceptionManager.ZALROVO_PARAMETER_FILE_FORMAT_ERROR01:
                        str = "Parameter file format error.";
                        break;

                    case ExceptionManager.ZALROVO_PARAMETER_FILE_WRITE_ERROR01:
                        str = "Error on writing parameters from file";
                        break;

                    case ExceptionManager.ZALROVO_PARAMETER_INVALID_TYPECODE:
                        str = "Invalid type code.";
                        break;

                    case ExceptionManager.ZALROVO_PARAMETER_ERROR01:
                        str = "The length of the data bytes is not multiple of the element size bytes.";
                        break;

                    case ExceptionManager.ZALROVO_PARAMETER_ERROR02:
                        str = "Invalid address. Only integer or null is alowed";
                        break;

                    case ExceptionManager.ZALROVO_PARAMETER_ERROR03:
                        str = "Only zero is allowed in the address.";
                        break;

                    case ExceptionManager.ZALROVO_PARAMETER_ERROR04:
                        str = "Invalid set. Only integre or null is alowed";
                        break;

                    case ExceptionManager.ZALROVO_PARAMETER_ERROR05:
                        str = "Invalid block. Only integer or null is alowed";
                        break;

                    case ExceptionManager.ZALROVO_PARAMETER_ERROR06:
                        str = "Invalid si. Only integer or null is alowed";
                        break;

                    case ExceptionManager.ZALROVO_PARAMETER_ERROR07:
                        str = "Invalid se. Only integer or null is alowed";
                        break;

                    case ExceptionManager.ZALROVO_PARAMETER_ERROR08:
                        str = "Invalid bits. Cannot evaluate parameter set number.";
                        break;

                    case ExceptionManager.ZALROVO_PARAMETER_ERROR09:
                        str = "Error while reading the idn list.";
                        break;

                    case ExceptionManager.ZALROVO_PARAMETER_ERROR10:
                        str = "Error while saving the parameters";
                        break;

                    case ExceptionManager.ZALROVO_PARAMETER_ERROR11:
                        str = "User given type is array type. System type is simple type.";
                        break;

                    case ExceptionManager.ZALROVO_PARAMETER_ERROR12:
                        str = "The given data type and system type are not compatible.";
                        break;

                    case ExceptionManager.ZALROVO_PARAMETER_ERROR13:
                        str = "Array rank is more than 1.";
                        break;

                    case ExceptionManager.ZALROVO_PARAMETER_ERROR14:
                        str = "User given type is simple type. System type is array type.";
                        break;

                    case ExceptionManager.ZALROVO_PARAMETER_ERROR15:
                        str = "The given data type and system type are not compatible.";
                        break;

                    case ExceptionManager.ZALROVO_PARAMETER_ERROR16:
                        str = "Invalid idn.";
                        break;

                    case ExceptionManager.ZALROVO_SYSTEM_INVALID_INDEX:
                        str = "Invalid axes index";
                        break;

                    case ExceptionManager.ZALROVO_SYSTEM_ERROR01:
                        str = "Error on getting(Uploading) the firmware from the drive.";
                        break;

                    case ExceptionManager.ZALROVO_SYSTEM_ERROR02:
                        str = "Error on downloading (Setting) the firmware.";
                        break;

                    case ExceptionManager.ZALROVO_SYSTEM_ERROR03:
                        str = "Set conditionis is not supported now.";
                        break;

                    case ExceptionManager.ZALROVO_OSCILLOSCOPE_CHANNEL01:
                        str = "Only eight channels are allowed.";
                        break;

                    case ExceptionManager.ZALROVO_BROWSEDEVICE_ALREADYRUNNING:
                        str = "Browse is already running.";
                        break;

                    case ExceptionManager.ZALROVO_BROWSEDEVICE_NOTSTARTED:
                        str = "Browse is not yet started.";
                        break;

                    case ExceptionManager.ZALROVO_POWERSUPPLY_TRANSITION_TIMEOUT:
                        str = "Timeout while transition to target mode.";
                        break;
                    case ExceptionManager.ZALROVO_POWERSUPPLY_ERROR01:
                        str = "Error while setting up operation mode in power supply.";
                        break;
                    case ExceptionManager.ZALROVO_POWERSUPPLY_ERROR02:
                        str = "Unknown state error in power supply.";
                        break;
                    // Any code not listed, including unknown or positive values, gets this text
                    // rather than an exception.
                    default:
                        str = "Unknown error id.";
                        break;
                }
            }
            return str;
        }


        /// <summary>
        /// Gets the call stack information of the last occured exception.
        /// </summary>
        /// <returns>Call stack information, or null if no exception occured.</returns>
        internal string GetCallStackOfLastException()
        {
            // This returns null when no exception has been converted yet, as BuildCallStackInfo
            // returns null for a null argument.
            return this.BuildCallStackInfo(this._lastOccuredExcpetion);
        }

        /// <summary>
        /// Builds text from the message, the type name and the stack trace of each exception in the
        /// chain, then recurses into the inner exception. For an ZALROVOException the chain follows
        /// ZALROVOInnerException, and for any other exception it follows InnerException.
        /// </summary>
        private string BuildCallStackInfo(Exception lastOccuredExcpetion)
        {

            string str = "";

            // A null argument ends the recursion. The caller skips a null result, because it tests
            // with IsNullOrEmpty.
            if (lastOccuredExcpetion == null)
            {
                return null;
            }

            if (lastOccuredExcpetion.Message != null)
            {
                str = str + lastOccuredExcpetion.Message + "\n";
            }

            // The type name is always included, so a non-null exception never yields an empty
            // string.
            str = str + lastOccuredExcpetion.GetType().ToString() + "\n";

            if (lastOccuredExcpetion.StackTrace != null)
            {
                str = str + lastOccuredExcpetion.StackTrace + "\n";
            }

            ZALROVOException zalrovoE = lastOccuredExcpetion as ZALROVOException;

            if (zalrovoE != null)
            {
                // An ZALROVOException follows ZALROVOInnerException and never InnerException, so the
                // ZALROVOException branch sees only the chain that ZALROVOInnerException exposes.
                string eealexception = this.BuildCallStackInfo(zalrovoE.ZALROVOInnerException);

                if (!String.IsNullOrEmpty(eealexception))
                {
                    str = str + eealexception + "\n";
                }
            }
            else
            {
                string innerException = this.BuildCallStackInfo(lastOccuredExcpetion.InnerException);
                if (!String.IsNullOrEmpty(innerException))
                {
                    str = str + innerException + "\n";
                }
            }
            // Each part ends in "\n", and nested parts add one more, which leaves doubled line
            // breaks. This call removes one level of doubling per pair. A run of three or more
            // breaks still keeps more than one.
            return str.Replace("\n\n", "\n");
        }

        /// <summary>
        /// Get the last occured Exception message
        /// </summary>
        /// <returns>Returns the last occured exception message</returns>
        internal string GetMessageOfLastException()
        {
            string msg = "";
            // If no fault has been stored, or its message is null or empty, the method returns an
            // empty string and not null, unlike GetCallStackOfLastException.
            if (this._lastOccuredExcpetion != null && (!string.IsNullOrEmpty(this._lastOccuredExcpetion.Message)))
            {
                msg = this._lastOccuredExcpetion.Message;
            }
            return msg;
        }

        /// <summary>
        /// This holds the result of the most recent CheckAndConvertException call on this instance.
        /// Every conversion writes to it, and nothing here locks it, so instances shared across
        /// threads see whichever conversion came last.
        /// </summary>
        Exception _lastOccuredExcpetion = null;
    }
}
