/*
 * Inspects and waits on named mutexes held by other processes without ever creating one: both
 * methods only open an existing mutex by name.
 */
using System;
using System.Threading;

namespace taldario.PDFCreator.Setup.Shared.Helper
{
    public interface IMutexHelper
    {
        bool ExistsInOtherThread(string mutexName);
        void WaitForMutex(string mutexName, TimeSpan timeout);
    }

    public class MutexHelper : IMutexHelper
    {
        public bool ExistsInOtherThread(string mutexName)
        {
            try
            {
                // A mutex that exists but may not be opened still has a holder.
                // Mutex.TryOpenExisting reports that case by throwing UnauthorizedAccessException,
                // so the catch below counts it as true.
                if (!Mutex.TryOpenExisting(mutexName, out var mutex))
                    return false;
                mutex.Dispose();
                return true;
            }
            catch (UnauthorizedAccessException)
            {
                return true;
            }
        }

        public void WaitForMutex(string mutexName, TimeSpan timeout)
        {
            if (!Mutex.TryOpenExisting(mutexName, out var mutex))
                return;

            using (mutex)
            {
                try
                {
                    // Acquiring and then releasing at once makes this return as soon as the holder
                    // lets go, or silently when the timeout passes.
                    if (mutex.WaitOne(timeout))
                        mutex.ReleaseMutex();
                }
                catch (AbandonedMutexException)
                {
                    // A thread that gets AbandonedMutexException has still acquired the mutex, so
                    // it has to be released here too.
                    mutex.ReleaseMutex();
                }
            }
        }
    }
}
