// Stand-in for the maker's common library psacommon, which is not to be had: only the member
// that this library calls.
using System;
using System.Threading;

namespace psacommon
{
    /// <summary>
    /// Holds a named system mutex from construction to Dispose, so that a task with the same name
    /// runs in one process at a time.
    /// </summary>
    public class ExclusiveTask : IDisposable
    {
        private readonly Mutex m_mutex;

        public ExclusiveTask(string name)
        {
            m_mutex = new Mutex(false, name);
            try
            {
                m_mutex.WaitOne();
            }
            catch (AbandonedMutexException)
            {
                // The mutex is owned now; its last owner ended without releasing it.
            }
        }

        public void Dispose()
        {
            m_mutex.ReleaseMutex();
            m_mutex.Dispose();
        }
    }
}
