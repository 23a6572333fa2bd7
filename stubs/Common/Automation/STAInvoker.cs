// Stand-in for the host framework's STAInvoker: it marshals automation calls onto the thread that created it,
// through that thread's SynchronizationContext, and passes their exceptions back to the caller.
namespace torneTec.Common.Automation
{
    using System;
    using System.Runtime.ExceptionServices;
    using System.Threading;

    /// <summary>
    /// Invokes calls on the thread that created the invoker.
    /// </summary>
    public class STAInvoker
    {
        /// <summary>
        /// A call without arguments that returns a value.
        /// </summary>
        public delegate T STACallWrapper<T>();

        /// <summary>
        /// A call with one argument that returns a value.
        /// </summary>
        public delegate TResult STACallWrapper<TResult, TArg>(TArg Arg);

        /// <summary>
        /// A call without arguments and without a value.
        /// </summary>
        public delegate void STACallWrapperVoid();

        /// <summary>
        /// A call with one argument and without a value.
        /// </summary>
        public delegate void STACallWrapperVoid<T>(T Arg);

        private Thread m_Thread = Thread.CurrentThread;
        private SynchronizationContext m_Context = SynchronizationContext.Current;

        /// <summary>
        /// Gets whether the caller is on another thread than the one that created the invoker.
        /// </summary>
        public bool InvokeRequired
        {
            get { return Thread.CurrentThread != this.m_Thread; }
        }

        /// <summary>
        /// Calls the method on the creating thread and returns its value.
        /// </summary>
        public T Call<T>(STACallWrapper<T> Method)
        {
            T result = default(T);
            this.Send(delegate { result = Method(); });
            return result;
        }

        /// <summary>
        /// Calls the method with the argument on the creating thread and returns its value.
        /// </summary>
        public TResult Call<TResult, TArg>(STACallWrapper<TResult, TArg> Method, TArg Arg)
        {
            TResult result = default(TResult);
            this.Send(delegate { result = Method(Arg); });
            return result;
        }

        /// <summary>
        /// Calls the method on the creating thread.
        /// </summary>
        public void Call(STACallWrapperVoid Method)
        {
            this.Send(delegate { Method(); });
        }

        /// <summary>
        /// Calls the method with the argument on the creating thread.
        /// </summary>
        public void Call<T>(STACallWrapperVoid<T> Method, T Arg)
        {
            this.Send(delegate { Method(Arg); });
        }

        private void Send(Action Method)
        {
            Exception error = null;
            this.m_Context.Send(delegate
            {
                try
                {
                    Method();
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
        }
    }
}
