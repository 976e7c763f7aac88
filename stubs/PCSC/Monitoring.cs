// Stand-in for pcsc-sharp's PCSC.Monitoring: a monitor that watches one virtual reader folder and raises
// StatusChanged on a background thread when a card is put down or taken away.
using System;
using System.Threading;

namespace PCSC.Monitoring
{
    public class StatusChangeEventArgs : EventArgs
    {
        public StatusChangeEventArgs(string readerName, SCRState lastState, SCRState newState)
        {
            ReaderName = readerName;
            LastState = lastState;
            NewState = newState;
        }

        public string ReaderName { get; }
        public SCRState LastState { get; }
        public SCRState NewState { get; }
    }

    public class CardStatusEventArgs : EventArgs
    {
        public CardStatusEventArgs(string readerName, SCRState state)
        {
            ReaderName = readerName;
            State = state;
        }

        public string ReaderName { get; }
        public SCRState State { get; }
    }

    public delegate void StatusChangeEvent(object sender, StatusChangeEventArgs e);

    public delegate void CardInsertedEvent(object sender, CardStatusEventArgs e);

    public delegate void CardRemovedEvent(object sender, CardStatusEventArgs e);

    public interface ISCardMonitor : IDisposable
    {
        event StatusChangeEvent StatusChanged;
        event CardInsertedEvent CardInserted;
        event CardRemovedEvent CardRemoved;
        void Start(string readerName);
        void Cancel();
    }

    public interface IMonitorFactory
    {
        ISCardMonitor Create(SCardScope scope);
    }

    public class MonitorFactory : IMonitorFactory
    {
        public static IMonitorFactory Instance { get; } = new MonitorFactory();

        /// <summary>
        /// The scope argument is ignored here, whereas the real factory passes it on to the
        /// monitor's smart-card context.
        /// </summary>
        public ISCardMonitor Create(SCardScope scope) => new SCardMonitor();
    }

    internal class SCardMonitor : ISCardMonitor
    {
        private const int PollMilliseconds = 100;
        private CancellationTokenSource cancel;

        public event StatusChangeEvent StatusChanged;
        public event CardInsertedEvent CardInserted;
        public event CardRemovedEvent CardRemoved;

        public void Start(string readerName)
        {
            Cancel();
            var token = (cancel = new CancellationTokenSource()).Token;
            // The state at Start is the baseline: no event is raised for it.
            SCRState initial = VirtualReaders.State(readerName);
            new Thread(() => Watch(readerName, initial, token)) { IsBackground = true, Name = "PCSC monitor " + readerName }.Start();
        }

        private void Watch(string readerName, SCRState last, CancellationToken token)
        {
            while (!token.WaitHandle.WaitOne(PollMilliseconds))
            {
                SCRState now = VirtualReaders.State(readerName);
                if (now == last) continue;
                StatusChanged?.Invoke(this, new StatusChangeEventArgs(readerName, last, now));
                if (now == SCRState.Present) CardInserted?.Invoke(this, new CardStatusEventArgs(readerName, now));
                else CardRemoved?.Invoke(this, new CardStatusEventArgs(readerName, now));
                last = now;
            }
        }

        public void Cancel()
        {
            cancel?.Cancel();
            cancel = null;
        }

        public void Dispose() => Cancel();
    }
}
