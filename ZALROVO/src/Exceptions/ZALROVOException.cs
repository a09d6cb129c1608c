/*
 * Provides the library's base exception: an integer error value, a message, and saved text from an
 * earlier exception that is placed before the current stack trace. Public constructors keep the
 * default failure value, while internal ones take an explicit value and either copy an inner
 * exception's message and details or look the text up for that value. Serialization stores the
 * value, message and saved text under keys the serialization constructor reads back.
 */
using System;
using System.Text;
using ZALROVO.Utils;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Globalization;
using System.Diagnostics.CodeAnalysis;

namespace ZALROVO.Exceptions
{
    /// <summary>
    /// Base ZALROVO exception. It carries a numeric error value and a message, plus stack text carried
    /// over from an earlier exception.
    /// </summary>
    [Serializable()]
    public class ZALROVOException : Exception
    {
        #region Variables

        protected int exceptionValueInternal;
        /// <summary>
        /// Set only by internal constructors; the (int, Exception) overload does not pass it to
        /// base, so there it is visible through ZALROVOInnerException but not InnerException.
        /// </summary>
        Exception _innerExp = null;
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "The spelling of zalrovo is correct.")]
        protected string zalrovoExceptionMessage = null;
        protected string oldStackTrace="";   
        #endregion

        #region Constructor

        public ZALROVOException()
        {
            exceptionValueInternal = Utils.ExceptionManager.ZALROVO_E_FAIL;//Default ZALROVO Error value
        }

        public ZALROVOException(string message)
            : base(message)
        {
            exceptionValueInternal = Utils.ExceptionManager.ZALROVO_E_FAIL;//Default ZALROVO Error value
        }

        public ZALROVOException(string message, Exception innerException)
            : base(message, innerException)
        {
            exceptionValueInternal = Utils.ExceptionManager.ZALROVO_E_FAIL;//Default ZALROVO Error value
        }

        /// <summary>
        /// The text is looked up from the error value.
        /// </summary>
        internal ZALROVOException(int exceptionValue)
            : this(exceptionValue, null)
        {
        }
        
        internal ZALROVOException(int exceptionValue, Exception ex)
        {
            exceptionValueInternal = exceptionValue;
            _innerExp = ex;
            if (ex != null)
            {
                zalrovoExceptionMessage = ex.Message;
                this.AddOldStackTrace(ex);
            }
            else
            {
                // With no inner exception the looked-up text serves as both the message and the
                // first saved entry, so oldStackTrace becomes a newline, that text and a dashed
                // line.
                zalrovoExceptionMessage = ExceptionManager.GetErrorText(exceptionValueInternal);
                AddOldStackTrace(zalrovoExceptionMessage);
            }
        }

        /// <summary>
        /// Passes the message and inner exception to base and, unlike the overload above, saves no
        /// stack text.
        /// </summary>
        internal ZALROVOException(int exceptionValue, Exception innerException, string errMessage)
            : base(errMessage, innerException)
        {
            exceptionValueInternal = exceptionValue;
            _innerExp = innerException;
            zalrovoExceptionMessage = errMessage;
        }

        protected ZALROVOException(SerializationInfo info, StreamingContext context) 
            : base(info, context)
        {
            if (info == null) throw new ArgumentNullException("info");
            // Parsed back with the invariant culture; the three keys must match those written in
            // GetObjectData.
            exceptionValueInternal = Int32.Parse(info.GetString("ExceptionValue"), CultureInfo.InvariantCulture);
            zalrovoExceptionMessage = info.GetString("ZALROVOMessage");
            oldStackTrace = info.GetString("OldStackTrace");
        }

        #endregion

        #region Codes

        /// <summary>
        /// Error values named after the fault they report.
        /// </summary>
        internal static class Code
        {
            internal const int ZALROVO_ERR_INVALID_ARGUMENT = ExceptionManager.ZALROVO_E_ARGUIMENT_EXP;
        }

        #endregion

        #region Properties

        public override string Message
        {
            get
            {
                // Only the internal constructors and SetExceptionMsg set the field, so for the
                // public constructors the text comes from the lookup for the error value.
                if (zalrovoExceptionMessage == null)
                {
                    return ExceptionManager.GetErrorText(exceptionValueInternal);
                }
                return zalrovoExceptionMessage;
            }
        }

        public int ExceptionValue
        {
            get { return exceptionValueInternal; }
        }

        public override string StackTrace
        {
            get
            {
                string fullStackTrace;
                // Example: with saved text S and current trace T the result is S, a newline, a
                // dashed line, a newline and T; a null current trace becomes empty so the saved
                // text still shows.
                if (!String.IsNullOrEmpty(oldStackTrace))
                {
                    string currStackTrace = base.StackTrace ?? "";
                    fullStackTrace = String.Format(CultureInfo.InvariantCulture, "{0}\n------------------------------\n{1}", oldStackTrace, currStackTrace);
                }
                else
                {
                    fullStackTrace = base.StackTrace;
                }
                return fullStackTrace;
            }
        }

        public Exception ZALROVOInnerException
        {
            get{return this._innerExp;}
        }

        #endregion

        #region Methods

        public string GetStackTraceText()
        {
            return this.StackTrace;
        }

        internal void AddOldStackTrace(string msg)
        {
            // When nothing is saved yet, the text becomes a newline, msg and a dashed line; when
            // text is already saved, it is replaced by msg alone with no separator.
            if (String.IsNullOrEmpty(this.oldStackTrace))           
            {
                this.oldStackTrace = this.oldStackTrace + "\n";
                this.oldStackTrace += String.Format(CultureInfo.InvariantCulture, "{0}\n----------------------------------------------------", msg);
            }
            else
            {
                this.oldStackTrace = msg;
            }
        }

        /// <summary>
        /// Appends the message, stack trace and full type name of ex, each on its own line, then a
        /// dashed line; a null message or trace becomes an empty string, but ex itself must not be
        /// null.
        /// </summary>
        internal void AddOldStackTrace(Exception ex)
        {            
            string ex_stack_trace = "";
            if (ex.StackTrace != null)
            {
                ex_stack_trace = ex.StackTrace;
            }

            string ex_type = ex.GetType().FullName;
            string ex_msg = "";
            if (ex.Message != null)
            {
                ex_msg = ex.Message;
            }

            // The leading newline is added only for the first entry, so later entries follow the
            // previous dashed line directly.
            if (String.IsNullOrEmpty(this.oldStackTrace))
            {
                this.oldStackTrace = this.oldStackTrace + "\n";
            }
            this.oldStackTrace += String.Format(CultureInfo.InvariantCulture, "{0}\n{1}\n{2}\n----------------------------------------------------", ex_msg, ex_stack_trace, ex_type);
        }

        internal void SetExceptionMsg(string exceptionMsg)
        {
            this.zalrovoExceptionMessage = exceptionMsg;
        }

        /// <summary>
        /// Demands serialization-formatter permission; base state is added after the three ZALROVO
        /// values.
        /// </summary>
        [SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (info == null) throw new ArgumentNullException("info");
            info.AddValue("ExceptionValue", this.exceptionValueInternal);
            info.AddValue("ZALROVOMessage", this.zalrovoExceptionMessage);
            info.AddValue("OldStackTrace", this.oldStackTrace);
            base.GetObjectData(info, context);
        }

        #endregion
    }
}
