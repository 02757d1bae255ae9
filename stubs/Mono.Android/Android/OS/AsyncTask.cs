// Stands in for Android.OS.AsyncTask: OnPreExecute now, RunInBackground after the current callback, then OnPostExecute.
namespace Android.OS
{
    public enum AsyncTaskStatus
    {
        Pending,
        Running,
        Finished
    }

    public abstract class AsyncTask<TParams, TProgress, TResult> : Java.Lang.Object
    {
        private AsyncTaskStatus status = AsyncTaskStatus.Pending;

        public bool IsCancelled { get; private set; }

        public AsyncTask<TParams, TProgress, TResult> Execute(params TParams[] @params)
        {
            if (status != AsyncTaskStatus.Pending)
            {
                throw new Java.Lang.IllegalStateException("Cannot execute task: the task is already running or has already been executed.");
            }
            status = AsyncTaskStatus.Running;
            OnPreExecute();
            var device = Phone.Device.Current;
            // RunInBackground runs on the same posted loop as the other callbacks, after the
            // current one ends, not on a worker thread as in Android.
            device.Post(() =>
            {
                TResult result = RunInBackground(@params);
                device.Post(() =>
                {
                    status = AsyncTaskStatus.Finished;
                    if (IsCancelled)
                    {
                        OnCancelled();
                    }
                    else
                    {
                        OnPostExecute(result);
                    }
                });
            });
            return this;
        }

        /// <summary>
        /// mayInterruptIfRunning is ignored, and a RunInBackground already under way is never
        /// interrupted.
        /// </summary>
        public bool Cancel(bool mayInterruptIfRunning)
        {
            if (status == AsyncTaskStatus.Finished || IsCancelled)
            {
                return false;
            }
            IsCancelled = true;
            return true;
        }

        protected void PublishProgress(params TProgress[] values)
        {
            if (!IsCancelled)
            {
                Phone.Device.Current.Post(() => OnProgressUpdate(values));
            }
        }

        protected abstract TResult RunInBackground(params TParams[] @params);

        protected virtual void OnPreExecute()
        {
        }

        protected virtual void OnPostExecute(TResult result)
        {
        }

        protected virtual void OnProgressUpdate(params TProgress[] values)
        {
        }

        protected virtual void OnCancelled()
        {
        }
    }
}
