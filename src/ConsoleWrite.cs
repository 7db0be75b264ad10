/*
 * Funnels console output from many threads through one queue: WriteLine only enqueues under a lock
 * and returns, and one background thread, started when the singleton is created, prints queued
 * messages in arrival order, checking every 200 ms.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace BraveTra.Common
{
    public class ConsoleWrite
    {
        private static readonly ConsoleWrite _instance = new ConsoleWrite();
        private Thread _threadConsole;
        private Queue<string> _consoleQue;
        private object _consoleQueLock;

        public static ConsoleWrite Instance
        {
            get { return _instance; }
        }
        private ConsoleWrite()
        {
            _consoleQueLock = new object();
            _consoleQue = new Queue<string>();
            _threadConsole = new Thread(ReadConsole);
            // A background thread, so the endless reader loop does not keep the process alive.
            _threadConsole.IsBackground = true;
            _threadConsole.Start();
        }
        public void WriteLine(string msg)
        {
            lock (_consoleQueLock)
            {
                _consoleQue.Enqueue(msg);
            }
        }

        private void ReadConsole()
        {
            while (true)
            {
                while (_consoleQue.Count > 0)
                {
                    string msg;
                    lock (_consoleQueLock)
                    {
                        msg = _consoleQue.Dequeue();
                    }
                    // Printing happens outside the lock, so a slow console does not hold up
                    // callers of WriteLine.
                    Console.WriteLine(msg);
                }
                Thread.Sleep(200);
            }
        }
    }

}
