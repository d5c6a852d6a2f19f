using System;
using System.Threading;

namespace QS1RServer
{
    /// <summary>
    /// A loop on its own background thread: Run works until Stopping turns true, then calls
    /// SetStopped.
    /// </summary>
    public abstract class WorkerThread
    {
        private volatile bool stopping = false;
        private volatile bool stopped = true;

        public abstract void Run();

        protected bool Stopping
        {
            get { return stopping; }
        }

        protected void SetStopped()
        {
            stopped = true;
        }

        /// <summary>
        /// Starts Run on a new background thread, unless it is still running.
        /// </summary>
        public void Start()
        {
            if (!stopped)
                return;
            stopping = false;
            stopped = false;

            Thread thread = new Thread(new ThreadStart(Run));
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Asks Run to end; it does so at its next check of Stopping.
        /// </summary>
        public void Stop()
        {
            stopping = true;
        }
    }
}
