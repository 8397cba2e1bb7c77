/*
 * Completion arguments for an asynchronous fetch of notices for all companies, holding the error,
 * the cancel flag and the caller state, with no result.
 */
namespace NeoWeb.WebNotice {
    using System;
    using System.ComponentModel;
    
    /// <remarks/>
    public class GetNoticeByAllCompanyCompletedEventArgs : AsyncCompletedEventArgs {
        
        public GetNoticeByAllCompanyCompletedEventArgs(Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
        }
    }
}
