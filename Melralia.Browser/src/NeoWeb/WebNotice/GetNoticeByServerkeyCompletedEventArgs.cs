/*
 * Completion arguments for an asynchronous fetch of notices by server key, holding the error, the
 * cancel flag and the caller state, with no result.
 */
namespace NeoWeb.WebNotice {
    using System;
    using System.ComponentModel;
    
    /// <remarks/>
    public class GetNoticeByServerkeyCompletedEventArgs : AsyncCompletedEventArgs {
        
        public GetNoticeByServerkeyCompletedEventArgs(Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
        }
    }
}
