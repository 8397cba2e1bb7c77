/*
 * Completion arguments for an asynchronous upgrade-log insert, holding the error, the cancel flag
 * and the caller state, with no result.
 */
namespace NeoWeb.WebNotice {
    using System;
    using System.ComponentModel;
    
    /// <remarks/>
    public class InsertUpgradeLogCompletedEventArgs : AsyncCompletedEventArgs {
        
        public InsertUpgradeLogCompletedEventArgs(Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
        }
    }
}
