/*
 * Completion arguments for an asynchronous password change, holding the error, the cancel flag and
 * the caller state, with no result.
 */
namespace NeoWeb.com.zenvevel.exbe01 {
    using System;
    using System.ComponentModel;
    
    /// <remarks/>
    public class SetPasswordCompletedEventArgs : AsyncCompletedEventArgs {
        
        public SetPasswordCompletedEventArgs(Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
        }
    }
}
