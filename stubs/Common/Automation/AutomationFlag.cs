// Stand-in for the host framework's AutomationFlag: marks the current thread as running an automation call
// for the scope of a using block.
namespace torneTec.Common.Automation
{
    using System;

    /// <summary>
    /// Marks the calls inside its scope as automation calls.
    /// </summary>
    public class AutomationFlag : IDisposable
    {
        [ThreadStatic]
        private static bool s_IsAutomated;

        private bool m_Previous;

        /// <summary>
        /// Sets the flag of the current thread until the instance is disposed.
        /// </summary>
        /// <param name="IsAutomated">The value of the flag inside the scope.</param>
        public AutomationFlag(bool IsAutomated)
        {
            this.m_Previous = s_IsAutomated;
            s_IsAutomated = IsAutomated;
        }

        /// <summary>
        /// Gets whether the current thread runs an automation call.
        /// </summary>
        public static bool IsAutomated
        {
            get { return s_IsAutomated; }
        }

        /// <summary>
        /// Restores the flag of the current thread.
        /// </summary>
        public void Dispose()
        {
            s_IsAutomated = this.m_Previous;
        }
    }
}
