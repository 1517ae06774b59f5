/*
 * Runs queued jobs against a pool of SolidWorks processes, one per STA worker thread. Start can
 * first disable the current user's add-ins, keeping the listed exceptions enabled, and then starts
 * MaxSessions workers that poll the shared Jobs queue under a lock on this instance. Before each
 * callback, HandleSession decides whether the worker's SolidWorks process must be started or
 * replaced, judging by whether it exists, its memory, its memory growth, its callback count and
 * whether its COM object still answers. An optional per-worker killer thread kills the process if
 * a callback runs longer than CallBackTimeOut seconds. Stop signals and joins the workers, exits
 * and kills their recorded SLDWORKS processes, and re-enables the add-ins that Start left
 * disabled.
 */
using Pelnelix.Lib.SW.Objects;
using SolidWorks.Interop.sldworks;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;

namespace Pelnelix.Lib.SW.Utilities
{
    public class SessionManager
    {
        /// <summary>
        /// Add-ins that Start disabled and did not re-enable; Stop re-enables them. Stays null
        /// unless Start ran with DisableSolidWorksAddins.
        /// </summary>
        List<string> DisabledAddins { get; set; }
        /// <summary>
        /// Because the field is static, the slot belongs to the calling thread rather than to the
        /// manager instance, and it starts as null on each thread.
        /// </summary>
        [ThreadStatic]
        static Thread workerKillerThread;

        Thread KillerThread { get { return workerKillerThread; } set { workerKillerThread = value; } }

        /// <summary>
        /// Killer threads that have been asked to stop. The worker thread writes to it and the
        /// killer thread reads it, so every access takes a lock on the set.
        /// </summary>
        readonly HashSet<Thread> terminatedKillers = new HashSet<Thread>();

        /// <summary>
        /// The getter only makes sense on a killer thread, because it checks the calling thread.
        /// The setter only makes sense on a worker thread, because it acts on that worker's
        /// KillerThread.
        /// </summary>
        bool TerminateKillerThread
        {
            get { lock (terminatedKillers) { return terminatedKillers.Contains(Thread.CurrentThread); } }
            set { lock (terminatedKillers) { if (value) terminatedKillers.Add(KillerThread); else terminatedKillers.Remove(KillerThread); } }
        }

        public SessionManagerState State { get; internal set; }

        internal List<SessionManagerWorkerInfo> Workers { get; set; }

        internal Queue<SessionManagerJob> Jobs { get; set; }

        /// <summary>
        /// Takes the same lock on this instance that EnqueueJob and the workers use, so the count
        /// is read consistently with enqueue and dequeue.
        /// </summary>
        public int JobCount
        {
            get
            {
                lock (this)
                {
                    return Jobs.Count;
                }
            }
        }

        SessionManagerSettings CurrentSettings { get; set; }
        DoSessionJobDelegate WorkerDelegate { get; set; }

        public SessionManager(DoSessionJobDelegate workerDelegate)
            : this(new SessionManagerSettings(), workerDelegate)
        {
            //default constructor
        }

        /// <summary>
        /// Leaves the manager Stopped with no workers; no thread or SolidWorks process exists until
        /// Start.
        /// </summary>
        public SessionManager(SessionManagerSettings settings, DoSessionJobDelegate workerDelegate)
        {
            CurrentSettings = settings;
            Jobs = new Queue<SessionManagerJob>();
            State = SessionManagerState.Stopped;
            Workers = new List<SessionManagerWorkerInfo>();
            WorkerDelegate = workerDelegate;
        }

        /// <summary>
        /// Binds the current WorkerDelegate at enqueue time; the tag is handed unchanged to the
        /// callback. Jobs can be queued before Start and wait until a worker dequeues them.
        /// </summary>
        public void EnqueueJob(object tag)
        {
            lock (this)
            {
                Jobs.Enqueue(new SessionManagerJob()
                {
                    Delegate = WorkerDelegate,
                    EnqueueDate = DateTime.Now,
                    Tag = tag
                });
            }
        }

        public void Start()
        {
            if (CurrentSettings.DisableSolidWorksAddins)
            {
                List<string> disabled = SolidWorksProcessUtility.DisableCurrentUserAddins(null);
                List<string> addInsToEnable = new List<string>();

                // Only exceptions that were actually disabled are re-enabled. For example,
                // disabled [A,B,C] with exceptions [B,D] re-enables B, ignores D and leaves
                // DisabledAddins as [A,C].
                if (CurrentSettings.DisableSolidWorksAddinsExcept != null)
                {
                    foreach (string exceptAddin in CurrentSettings.DisableSolidWorksAddinsExcept)
                    {
                        if (disabled.Any(x => x.Equals(exceptAddin, StringComparison.InvariantCultureIgnoreCase)))
                            addInsToEnable.Add(exceptAddin);
                    }
                }

                foreach (string addIn in addInsToEnable)
                    disabled.Remove(addIn);

                // Called even when the exception list is empty.
                SolidWorksProcessUtility.ReEnableCurrentUserAllAddins(addInsToEnable);

                DisabledAddins = disabled;
            }

            State = SessionManagerState.Running;

            // One worker per MaxSessions. SetApartmentState must run before Start, and the STA
            // apartment is set for the COM calls into SolidWorks made on that thread.
            for (int i = 0; i < CurrentSettings.MaxSessions; i++)
            {
                SessionManagerWorkerInfo wInfo = new SessionManagerWorkerInfo();
                // The worker is added to Workers before its thread starts, so Stop can signal it
                // even if it has not yet dequeued anything.
                Workers.Add(wInfo);
                wInfo.CurrentThread = new Thread(WorkerProcedure);
                wInfo.CurrentThread.SetApartmentState(ApartmentState.STA);
                wInfo.CurrentThread.Name = $"Session manager worker {i + 1}";
                wInfo.WorkerNumber = i + 1;
                wInfo.CurrentThread.Start(wInfo);
            }
        }

        /// <summary>
        /// Worker loop: it dequeues at most one job per pass under the shared lock, prepares the
        /// session, runs the callback and then sleeps 100 ms, even after a job. Errors are traced
        /// so that one failing job does not end the worker. ThreadAbortException is rethrown rather
        /// than traced here, so an abort from Stop ends the loop.
        /// </summary>
        void WorkerProcedure(object obj)
        {
            SessionManagerWorkerInfo wInfo = (SessionManagerWorkerInfo)obj;

            try
            {
                while (!wInfo.SignalStop)
                {
                    try
                    {
                        SessionManagerJob job = null;
                        lock (this)
                        {
                            if (Jobs.Count > 0)
                                job = Jobs.Dequeue();
                        }

                        if (job != null)
                        {
                            try
                            {
                                HandleSession(wInfo);

                                try
                                {
                                    // HandleSession has just set CurrentProcessId, so Value is
                                    // present here.
                                    if (CurrentSettings.CallBackTimeOut != null)
                                        StartKiller(wInfo.CurrentProcessId.Value, CurrentSettings.CallBackTimeOut.Value);

                                    //callback exec
                                    job.Delegate?.Invoke(job.Tag, wInfo, this);
                                }
                                finally
                                {
                                    // Stopping the killer in finally keeps a timer from an earlier
                                    // callback from killing the process while a later job runs.
                                    if (CurrentSettings.CallBackTimeOut != null)
                                        StopKiller();
                                }
                            }
                            catch (ThreadAbortException)
                            {
                                throw;
                            }
                            catch (Exception ex)
                            {
                                Trace.WriteLine(ex.ToString());
                            }

                            // Counted whether or not the callback threw; HandleSession compares
                            // this count with MaxCallBacks.
                            wInfo.CallbacksCalled++;
                        }

                        Thread.Sleep(100);
                    }
                    catch (ThreadAbortException)
                    {
                        throw;
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine(ex.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Acts only while the killer is running or sleeping. It raises that killer's stop flag and
        /// allows 500 ms, which is several of the killer's 100 ms polls, before aborting it.
        /// </summary>
        void StopKiller()
        {
            if (KillerThread != null &&
                (KillerThread.ThreadState == System.Threading.ThreadState.Running ||
                 KillerThread.ThreadState == System.Threading.ThreadState.WaitSleepJoin))
            {
                TerminateKillerThread = true;
                if (!KillerThread.Join(500))
                {
                    KillerThread.Abort();
                }
            }
        }

        /// <summary>
        /// Each worker thread keeps its own killer thread reference, and TerminateKillerThread is
        /// tracked per killer thread, so one worker's killer does not affect another's.
        /// </summary>
        void StartKiller(int processId, int timeOut)
        {
            // KillerThread still holds the previous killer (or null) at this point, so this
            // removes that thread from the set. The new thread is not in the set, so its loop
            // runs.
            TerminateKillerThread = false;
            KillerThread = new Thread(KillerThreadProc);
            KillerThread.Start(new KillerThreadInfo()
            {
                ProcessId = processId,
                TimeOut = timeOut
            });
        }

        /// <summary>
        /// Records the start time and polls every 100 ms. Once more than TimeOut seconds have
        /// passed (for example 60), it kills the process with that id on each poll until it is told
        /// to stop. A process that is already gone is simply not found.
        /// </summary>
        void KillerThreadProc(object obj)
        {
            try
            {
                KillerThreadInfo info = obj as KillerThreadInfo;

                if (info != null)
                {
                    DateTime callBackStartTime = DateTime.Now;

                    while (!TerminateKillerThread)
                    {
                        try
                        {
                            TimeSpan elapsedTime = DateTime.Now.Subtract(callBackStartTime);
                            if (elapsedTime.TotalSeconds > info.TimeOut)
                            {
                                // Searching the full process list yields null for a vanished id,
                                // whereas GetProcessById would throw.
                                Process callBackProcess = Process
                                    .GetProcesses()
                                    .Where(x => x.Id == info.ProcessId)
                                    .FirstOrDefault();
                                if (callBackProcess != null)
                                {
                                    Trace.WriteLine("Terminate process " + callBackProcess.Id + " for timeout");
                                    callBackProcess.Kill();
                                }
                            }

                            Thread.Sleep(100);
                        }
                        catch (ThreadAbortException)
                        {
                            throw;
                        }
                        catch (Exception e)
                        {
                            Trace.WriteLine(e.ToString());
                        }
                    }
                    Trace.WriteLine("Thread killer exit");
                }
            }
            catch
            {
                Trace.WriteLine("Thread killer aborted");
                //ignoring exception, killer thread is aborted on request
            }
        }

        /// <summary>
        /// Checks run in order: no process yet (first start); the process is gone; memory is above
        /// MaxRamAllowed; memory grew by more than MaxDeltaRamAllowed since the last job (e.g. 1800
        /// - 1200 = 600 &gt; 500); CallbacksCalled is above MaxCallBacks (with 10, the restart
        /// happens before the 12th job); the COM object throws. The first case that matches wins.
        /// </summary>
        void HandleSession(SessionManagerWorkerInfo wInfo)
        {
            bool sessionNotRunning = false;
            bool restartSession = false;

            if (wInfo.CurrentProcessId == null)
            {
                Trace.WriteLine($"{wInfo.CurrentThread.Name} starting SolidWorks for first time");
                sessionNotRunning = true;
            }
            else
            {
                if (Process
                    .GetProcesses()
                    .Where(x => x.Id == wInfo.CurrentProcessId.Value).Count() == 0)
                {
                    Trace.WriteLine($"Process {wInfo.CurrentProcessId.Value} is not available, restaring SolidWorks");
                    restartSession = true;
                }
                else
                {
                    int currentProcessMemory = SolidWorksProcessUtility.GetProcessMemoryUsage(wInfo.CurrentProcessId.Value);
                    Trace.WriteLine($"{wInfo.CurrentThread.Name} current memory usage {currentProcessMemory}");
                    if (currentProcessMemory > CurrentSettings.MaxRamAllowed)
                    {
                        Trace.WriteLine($"{wInfo.CurrentThread.Name} current memory usage {currentProcessMemory} > MaxRamAllowed ({CurrentSettings.MaxRamAllowed}), restarting SolidWorks");
                        restartSession = true;
                    }
                    else if ((currentProcessMemory - wInfo.LastCallBackMemoryUsage) > CurrentSettings.MaxDeltaRamAllowed)
                    {
                        Trace.WriteLine($"{wInfo.CurrentThread.Name} current memory usage {currentProcessMemory} - LastCallBackMemoryUsage ({wInfo.LastCallBackMemoryUsage}) > MaxDeltaRamAllowed ({CurrentSettings.MaxDeltaRamAllowed}), restarting SolidWorks");
                        restartSession = true;
                    }
                    else if (wInfo.CallbacksCalled > CurrentSettings.MaxCallBacks)
                    {
                        Trace.WriteLine($"{wInfo.CurrentThread.Name} callbacks count {wInfo.CallbacksCalled} > MaxCallBacks ({CurrentSettings.MaxCallBacks}), restarting SolidWorks");
                        restartSession = true;
                    }
                    else
                    {
                        try
                        {
                            // A cheap COM call used only as a liveness probe; the build numbers
                            // are discarded.
                            wInfo.App.GetBuildNumbers2(out _, out _, out _);
                        }
                        catch
                        {
                            Trace.WriteLine($"{wInfo.CurrentThread.Name} Application object is in bad state, restarting SolidWorks");
                            restartSession = true;
                        }
                    }
                }
            }

            if (restartSession)
            {
                // The old id is kept so TerminateOldProcesses can kill it if ExitApp does not end
                // it.
                wInfo.ProcessIds.Add(wInfo.CurrentProcessId.Value);
                wInfo.CurrentProcessId = null;
            }

            if (restartSession || sessionNotRunning)
            {
                // On first start App is null, so this does nothing. On restart the exit may fail
                // on a dead object, and that failure is only traced.
                ExitSolidWorks(wInfo.App);

                TerminateOldProcesses(wInfo.ProcessIds);
                wInfo.ProcessIds.Clear();

                Process callBackProcess;
                if (CurrentSettings.SolidWorksVersion != null)
                {
                    callBackProcess = SolidWorksProcessUtility
                        .StartNewSolidWorksProcess(
                        CurrentSettings.SolidWorksVersion.Value,
                        CurrentSettings.StartSolidWorksInBatchMode);
                }
                else
                    callBackProcess = SolidWorksProcessUtility.StartNewSolidWorksProcess(CurrentSettings.StartSolidWorksInBatchMode);

                // Attaches to the new process's SldWorks object by id. The callback count restarts
                // at zero for the new process.
                SldWorks application = SolidWorksProcessUtility.RetriveComObject(callBackProcess.Id, null);
                wInfo.CurrentProcessId = callBackProcess.Id;
                wInfo.App = application;
                wInfo.CallbacksCalled = 0;
            }

            // Baseline taken before the callback, so the next call's delta check measures growth
            // from here to the next job.
            wInfo.LastCallBackMemoryUsage = SolidWorksProcessUtility.GetProcessMemoryUsage(wInfo.CurrentProcessId.Value);
        }

        void ExitSolidWorks(SldWorks app)
        {
            try
            {
                if (app != null)
                {
                    app.ExitApp();
                    Marshal.FinalReleaseComObject(app);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Kills only processes named SLDWORKS, so an id reused by another program is not killed.
        /// Errors such as an id that no longer exists are ignored.
        /// </summary>
        void TerminateOldProcesses(List<int> processIds)
        {
            foreach (int processId in processIds)
            {
                Process p = null;
                try
                {
                    p = Process.GetProcessById(processId);
                    if (p != null &&
                        p.ProcessName.Equals("SLDWORKS", StringComparison.CurrentCultureIgnoreCase))
                        p.Kill();
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Every worker is signalled before any join, so they wind down in parallel. Each one then
        /// gets up to 2 seconds to finish before it is aborted. The finally block runs the process
        /// and add-in cleanup even if joining fails.
        /// </summary>
        public void Stop()
        {
            try
            {
                try
                {
                    foreach (SessionManagerWorkerInfo wInfo in Workers)
                        wInfo.SignalStop = true;

                    foreach (SessionManagerWorkerInfo wInfo in Workers)
                    {
                        try
                        {
                            // Threads in any other state, such as already stopped, are neither
                            // joined nor aborted.
                            if ((wInfo.CurrentThread.ThreadState == System.Threading.ThreadState.Running ||
                                 wInfo.CurrentThread.ThreadState == System.Threading.ThreadState.WaitSleepJoin))
                                if (!wInfo.CurrentThread.Join(2000))
                                    wInfo.CurrentThread.Abort();
                        }
                        catch (Exception ex)
                        {
                            Trace.WriteLine(ex.ToString());
                        }
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.ToString());
                }
            }
            finally
            {
                foreach (SessionManagerWorkerInfo wInfo in Workers)
                {
                    if (wInfo.App != null)
                    {
                        ExitSolidWorks(wInfo.App);
                        // The current process is added so it is killed if ExitApp left it running.
                        if (wInfo.CurrentProcessId != null)
                            wInfo.ProcessIds.Add(wInfo.CurrentProcessId.Value);
                        TerminateOldProcesses(wInfo.ProcessIds);
                    }
                }
                // Only add-ins that Start disabled and did not except are re-enabled.
                if (CurrentSettings.DisableSolidWorksAddins)
                    if (DisabledAddins != null)
                        SolidWorksProcessUtility.ReEnableCurrentUserAllAddins(DisabledAddins);

                State = SessionManagerState.Stopped;
            }
        }

    }
}
