/*
 * Holds the status of one task within a task group as seven integers, which are stored in nullable
 * fields but read and written as plain ints. The constructor sets every field to zero, and the
 * setters only accept non-null ints, so no getter can hit an empty nullable.
 */
namespace BraveTra.Common
{
    public class Tjc_tran_gettaskstatusOut
    {
        /// <summary>
        /// These are nullable, but the public properties convert to plain int, so nothing shown
        /// ever stores null in them.
        /// </summary>
        private int? _taskGroupId;
        private int? _tranTaskId;
        private int? _lastExecDate;
        private int? _beginTime;
        private int? _endTime;
        private int? _succTimes;
        private int? _lastExecTime;

        public int TaskgroupId
        {
            get { return this._taskGroupId.Value; }

            set { this._taskGroupId = value; }
        }

        public int TrantaskId
        {
            get { return this._tranTaskId.Value; }

            set { this._tranTaskId = value; }
        }

        public int LastexecDate
        {
            get { return this._lastExecDate.Value; }

            set { this._lastExecDate = value; }
        }

        public int BeginTime
        {
            get { return this._beginTime.Value; }

            set { this._beginTime = value; }
        }

        public int EndTime
        {
            get { return this._endTime.Value; }

            set { this._endTime = value; }
        }

        public int SuccTimes
        {
            get { return this._succTimes.Value; }

            set { this._succTimes = value; }
        }

        public int LastexecTime
        {
            get { return this._lastExecTime.Value; }

            set { this._lastExecTime = value; }
        }

        /// <summary>
        /// Zeroing every field here keeps each getter's .Value from throwing on an object that was
        /// never assigned.
        /// </summary>
        public Tjc_tran_gettaskstatusOut()
        {
            this._taskGroupId = 0;
            this._tranTaskId = 0;
            this._lastExecDate = 0;
            this._beginTime = 0;
            this._endTime = 0;
            this._succTimes = 0;
            this._lastExecTime = 0;
        }
    }
}
