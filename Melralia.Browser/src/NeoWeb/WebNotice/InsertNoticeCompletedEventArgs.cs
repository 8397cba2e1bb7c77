/*
 * Completion arguments for an asynchronous notice insert, carrying only the error, the cancel flag
 * and the caller state, with no result.
 */
namespace NeoWeb.WebNotice {
    using System;
    using System.ComponentModel;
    
    /// <remarks/>
    public class InsertNoticeCompletedEventArgs : AsyncCompletedEventArgs {
        
        public InsertNoticeCompletedEventArgs(Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
        }
    }
}
