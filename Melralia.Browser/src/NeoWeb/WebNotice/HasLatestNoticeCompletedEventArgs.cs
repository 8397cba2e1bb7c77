/*
 * Completion arguments for an asynchronous latest-notice check, holding the error, the cancel flag
 * and the caller state, with no result value.
 */
namespace NeoWeb.WebNotice {
    using System;
    using System.ComponentModel;
    
    /// <remarks/>
    public class HasLatestNoticeCompletedEventArgs : AsyncCompletedEventArgs {
        
        public HasLatestNoticeCompletedEventArgs(Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
        }
    }
}
