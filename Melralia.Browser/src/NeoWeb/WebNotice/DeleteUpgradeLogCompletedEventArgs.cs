/*
 * Completion arguments for an asynchronous upgrade-log delete, holding just the error, the cancel
 * flag and the caller state, with no result.
 */
namespace NeoWeb.WebNotice {
    using System;
    using System.ComponentModel;
    
    /// <remarks/>
    public class DeleteUpgradeLogCompletedEventArgs : AsyncCompletedEventArgs {
        
        public DeleteUpgradeLogCompletedEventArgs(Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
        }
    }
}
