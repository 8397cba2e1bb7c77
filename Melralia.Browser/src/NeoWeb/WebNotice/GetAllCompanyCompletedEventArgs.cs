/*
 * Completion arguments for an asynchronous fetch of all companies: they carry only the error, the
 * cancel flag and the caller state, with no result.
 */
namespace NeoWeb.WebNotice {
    using System;
    using System.ComponentModel;
    
    /// <remarks/>
    public class GetAllCompanyCompletedEventArgs : AsyncCompletedEventArgs {
        
        public GetAllCompanyCompletedEventArgs(Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
        }
    }
}
