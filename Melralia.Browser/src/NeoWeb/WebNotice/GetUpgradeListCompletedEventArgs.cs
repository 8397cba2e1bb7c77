/*
 * Completion arguments for an asynchronous upgrade-list fetch: they carry only the error, the
 * cancel flag and the caller state, with no result.
 */
namespace NeoWeb.WebNotice {
    using System;
    using System.ComponentModel;
    
    /// <remarks/>
    public class GetUpgradeListCompletedEventArgs : AsyncCompletedEventArgs {
        
        public GetUpgradeListCompletedEventArgs(Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
        }
    }
}
