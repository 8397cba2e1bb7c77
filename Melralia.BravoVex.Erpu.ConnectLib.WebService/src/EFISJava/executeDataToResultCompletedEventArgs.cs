/*
 * Holds the outcome of an asynchronous executeDataToResult call: the base class carries error,
 * cancellation and user state, and results carries the deserialized reply values.
 */
namespace Melralia.BravoVex.Erpu.ConnectLib.WebService.EFISJava {
    
    
    /// <remarks/>
    public partial class executeDataToResultCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal executeDataToResultCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                // Throws first if the call failed or was cancelled, so a caller reading Result
                // after an error gets an exception instead of a null or stale value.
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
}
