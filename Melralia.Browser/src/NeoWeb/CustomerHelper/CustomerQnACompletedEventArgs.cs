/*
 * Completion arguments for an asynchronous customer QnA call: they carry only the error, the
 * cancel flag and the caller state, with no result.
 */
namespace NeoWeb.CustomerHelper {
    using System;
    using System.ComponentModel;
    
    /// <remarks/>
    public class CustomerQnACompletedEventArgs : AsyncCompletedEventArgs {
        
        public CustomerQnACompletedEventArgs(Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
        }
    }
}
