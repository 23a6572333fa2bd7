namespace torneTec.PlatformObjects.Tests
{
    using System;
    using System.Runtime.ExceptionServices;
    using System.Threading;
    using System.Windows.Forms;
    using CmnDSTypesLib;

    /// <summary>
    /// The host's UI thread: an STA thread running a WinForms message loop, the one thread of the test run
    /// that creates platforms for automation and WinForms controls (mono marshals all WinForms calls to one thread).
    /// </summary>
    public static class PlatformThread
    {
        /// <summary>
        /// Set once by the static constructor. Run posts every call through it.
        /// </summary>
        private static SynchronizationContext s_Context;

        static PlatformThread()
        {
            // The constructor waits until the thread has made its context, so s_Context is never
            // null after it.
            ManualResetEvent ready = new ManualResetEvent(false);
            SynchronizationContext context = null;
            Thread = new Thread(delegate ()
            {
                // only locals here: the thread must not wait for this static constructor
                context = new WindowsFormsSynchronizationContext();
                SynchronizationContext.SetSynchronizationContext(context);
                ready.Set();
                Application.Run();
            });
            // Background, so the endless message loop does not keep the process alive after the
            // tests.
            Thread.IsBackground = true;
            // WinForms needs STA, and the apartment can only be set before Start.
            Thread.SetApartmentState(ApartmentState.STA);
            Thread.Start();
            ready.WaitOne();
            s_Context = context;
        }

        public static Thread Thread { get; private set; }

        public static GMEPlatform NewPlatform()
        {
            return Run(() => new GMEPlatform { Device = new GMEDevice() });
        }

        /// <summary>
        /// Blocks until Function has run on the platform thread. An exception is caught there and
        /// rethrown to the caller with its original type and stack trace, so Assert.Throws sees it.
        /// </summary>
        public static T Run<T>(Func<T> Function)
        {
            T result = default(T);
            Exception error = null;
            s_Context.Send(delegate
            {
                try
                {
                    result = Function();
                }
                catch (Exception e)
                {
                    error = e;
                }
            }, null);
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
            return result;
        }
    }
}
