using System;

namespace JaldaVio
{
    /// <summary>
    /// The completion of a request to one of Google's services: its status, and its result as the page sent it (JSON text).
    /// </summary>
    public class ServiceCompletedEventArgs<TStatus> : EventArgs
    {
        public ServiceCompletedEventArgs(TStatus status, string result)
        {
            Status = status;
            Result = result;
        }

        public TStatus Status { get; private set; }

        public string Result { get; private set; }
    }
}
