/*
 * Completion arguments for an asynchronous mail-count call, holding the error, the cancel flag and
 * the caller state, with no count.
 */
namespace NeoWeb.com.zenvevel.exbe01 {
    using System;
    using System.ComponentModel;
    
    /// <remarks/>
    public class GetMailCountCompletedEventArgs : AsyncCompletedEventArgs {
        
        public GetMailCountCompletedEventArgs(Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
        }
    }
}
