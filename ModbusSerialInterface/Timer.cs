using System;
using System.Runtime.InteropServices;

namespace ModbusSerialInterface {
    /// <summary>
    /// High performance timer.
    /// </summary>
    public class Timer {
        private long startTime, stopTime;
        /// <summary>
        /// Counter ticks per second, read once; every duration is divided by it.
        /// </summary>
        private long freq;
        // Windows CE native library (coredll.dll) and Windows (Kernel32.dll) use different dll names
        [DllImport("Kernel32.dll")]
        private static extern bool QueryPerformanceCounter(out long lpPerformanceCount);

        [DllImport("Kernel32.dll")]
        private static extern bool QueryPerformanceFrequency(out long lpFrequency);

        /// <summary>
        /// Initializes high resolution timer.
        /// </summary>
        public Timer() {
            if (!QueryPerformanceFrequency(out freq)) {
                // The constructor throws when the system has no high-resolution counter, so an
                // instance always has a nonzero frequency.
                throw new Exception();
            }
        }

        /// <summary>
        /// Start a new time interval
        /// </summary>
        /// <returns>false, if timer is not supported</returns>
        public bool Start() {
            return QueryPerformanceCounter(out startTime);
        }

        /// <summary>
        /// Stop previous timer.
        /// </summary>
        /// <returns>false, if timer is not supported</returns>
        public bool Stop() {
            return QueryPerformanceCounter(out stopTime);
        }

        /// <summary>
        /// Return timer value (difference between Start and Stop results) in 
        /// milliseconds.
        /// </summary>
        /// <returns>Timer value in milliseconds or double.PositiveInfinity if timer not supported.</returns>
        public double Duration() {
            // Duration calls Stop itself, so every call moves the stop time; it measures from the
            // last Start, which must be called first.
            if (!Stop()) {
                return double.PositiveInfinity;
            }
            // Ticks are converted to milliseconds; for example, 3,000,000 ticks at 10,000,000 per
            // second give 300 ms.
            return ((double)(stopTime - startTime) / (double)freq) * 1000.0;
        }

        /// <summary>
        /// Busy-wait while the time interval (in milliseconds) since Start elapses.
        /// </summary>
        /// <param name="waitTime">How many milliseconds elapses.</param>
        public void Wait(double waitTime) {
            // Spins the CPU without sleeping until the time since the last Start reaches waitTime;
            // a wait time of 0 or less returns after one check.
            do {
            } while (Duration() < waitTime);
        }
    }
}
