using System;
using System.ComponentModel;

namespace Quick_Dislipidemie_2
{
    /// <summary>
    /// What the ...CompletedEventArgs of the web-service proxies share, as wsdl.exe generates them:
    /// the reply's values in order (the return value first, then each out parameter); reading one
    /// throws the call's error instead, if it failed or was cancelled.
    /// </summary>
    public class WebServiceCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] results;

        protected WebServiceCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        protected T Results<T>(int index)
        {
            this.RaiseExceptionIfNecessary();
            return (T)this.results[index];
        }
    }
}
