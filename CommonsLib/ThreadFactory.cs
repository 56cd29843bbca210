/*
 * Creates unstarted threads whose UI culture is copied from the calling thread, so resource
 * lookups on the new thread resolve the same way.
 */
using System.Threading;

namespace CommonsLib
{
    public class ThreadFactory
    {
        public static Thread GetThread(ThreadStart threadStart)
        {
            Thread thread = new Thread(threadStart);
            thread.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
            return thread;
        }
    }
}
