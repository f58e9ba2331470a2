/*
 * Runs one OptimizeBuffer's Optimize on a thread-pool thread and then raises OnWorkComplete with
 * the worker, so the handler runs on that pool thread. The public buffer field must be assigned
 * before Start.
 */
namespace VelveRen
{
    using System;
    using System.Threading;

    public class VelveRenWorkerClass
    {
        /// <summary>
        /// Fixed by the constructor and exposed read-only, so a completion handler can tell workers
        /// apart.
        /// </summary>
        private Guid _ID;
        public OptimizeBuffer buffer;

        public event WorkCompleteHandler OnWorkComplete;

        public VelveRenWorkerClass(Guid id)
        {
            this._ID = id;
        }

        private void DoWork(object stateinfo)
        {
            // When Optimize throws, the event is not raised.
            this.buffer.Optimize();
            if (this.OnWorkComplete != null)
            {
                this.OnWorkComplete(this);
            }
        }

        public Guid ID
        {
            get
            {
                return this._ID;
            }
        }
        public void Start()
        {
            // Returns at once; completion is reported only through OnWorkComplete.
            ThreadPool.QueueUserWorkItem(new WaitCallback(this.DoWork));
        }

        public delegate void WorkCompleteHandler(VelveRenWorkerClass worker);
    }
}
