/*
 * Runs a list of jobs in the background, at most a fixed number at once, each given the same
 * payloads. Execute queues the jobs and returns immediately; a dispatcher task takes each job,
 * waits for a semaphore slot, starts it, and frees the slot when it ends.
 */
using FileAudit.Interfaces;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace FileAudit.Multithreading
{
    internal class TaskPool
    {
        private readonly int _quantum;
        private SemaphoreSlim _maxTask;

        public TaskPool(int maxJobAtATime)
        {
            _quantum = maxJobAtATime;
            _maxTask = new SemaphoreSlim(_quantum);
        }

        public void Execute(List<IRunable> jobs, CancellationToken token, params object[] payloads)
        {
            ConcurrentQueue<IRunable> jobQueue = new ConcurrentQueue<IRunable>();
            foreach (var job in jobs)
            {
                jobQueue.Enqueue(job);
            }

            Task.Factory.StartNew(() =>
            {
                while (!jobQueue.IsEmpty && !token.IsCancellationRequested)
                {
                    if (jobQueue.TryDequeue(out IRunable job))
                    {
                        // With a limit of 3 and 5 jobs, the fourth job blocks here until one of
                        // the first three finishes.
                        _maxTask.Wait();
                        Task.Factory.StartNew(() => job.Start(payloads), token).ContinueWith(t => _maxTask.Release());
                    }
                }
            }, token);
        }
    }
}
