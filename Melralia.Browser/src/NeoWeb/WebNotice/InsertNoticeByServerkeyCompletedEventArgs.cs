/*
 * Completion arguments for an asynchronous insert of a notice by server key: only the error, the
 * cancel flag and the caller state, with no result value.
 */
namespace NeoWeb.WebNotice {
    using System;
    using System.ComponentModel;
    
    /// <remarks/>
    public class InsertNoticeByServerkeyCompletedEventArgs : AsyncCompletedEventArgs {
        
        public InsertNoticeByServerkeyCompletedEventArgs(Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
        }
    }
}
