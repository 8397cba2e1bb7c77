/*
 * Event data that carries one DataRow and a JobModeEnum value. Both are set only by the
 * constructor and exposed through getters, so handlers can read them but cannot replace them.
 */
namespace RaltaVex
{
    using System;
    using System.Data;

    /// 
    /// FreeBinding 이벤트 인자 (현재 행, 작업 모드)
    /// 
    public class FreeBindingArgs : EventArgs
    {
        private DataRow _row;
        private JobModeEnum _jobMode;

        public FreeBindingArgs(DataRow row, JobModeEnum mode)
        {
            _row = row;
            _jobMode = mode;
        }

        public DataRow Row
        {
            get { return _row; }
        }

        public JobModeEnum JobMode
        {
            get { return _jobMode; }
        }
    }
}
