/*
 * Holds one operator's settings: the operator number, the task group it belongs to, and whether
 * the user is read-only. Each property reads and writes its backing field directly, with no
 * checks.
 */
namespace BraveTra.Common
{
    /// <summary>
    /// DebuggerBrowsable Never hides the backing fields in the debugger, so only the properties
    /// show.
    /// </summary>
    public class Operator
    {
        /// <summary>
        /// 业务员工号
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _operatorNo;
        /// <summary>
        /// 业务员工号
        /// </summary>
        public int OperatorNo { get { return _operatorNo; } set { _operatorNo = value; } }
        /// <summary>
        /// 所属任务ID
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _taskGroupID;
        /// <summary>
        /// 所属任务ID
        /// </summary>
        public int TaskGroupID { get { return _taskGroupID; }set { _taskGroupID = value; } }
        /// <summary>
        /// 只读用户
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _readOnly;
        /// <summary>
        /// 只读用户
        /// </summary>
        public bool ReadOnly
        {
            get { return _readOnly; }
            set { _readOnly = value; }
        }
    }
}
