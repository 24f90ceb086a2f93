/*
 * Runs as a singleton that starts the property listener on a background task. It then polls every
 * ten seconds while the job is not cancelled and the storage reports idle. Start returns at once
 * and does not wait for the task.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using DanteController.Business.Wrapper;
using DanteController.Storage;

namespace DanteController.Business.Initiation
{
    using static DanteController.Storage.Repository;

    public class DiscoverJob
    {
        public static readonly DiscoverJob Instance = new DiscoverJob();

        private DiscoverJob()
        {
        }

        public void Start(CancellationTokenSource cts)
        {
            Task.Run(async () =>
            {
                DanteHelper.Instance.StartPropertyListener();
                // Each pass clears the Idle flag. After that, the loop continues only if IsIdle()
                // reports idle or something sets Idle again within ten seconds.
                while (!cts.IsCancellationRequested && (Storage.IsIdle() || Storage.Idle))
                {
                    Storage.Idle = false;

                    await System.Threading.Tasks.Task.Delay(10 * 1000);
                    
                }
            });
        }
    }
}
