// The phone stand-in (not part of the app): the phone's UI thread. One queue of work, run on the
// host's main thread, behind MAUI's IDispatcher (timers included) and a SynchronizationContext, so
// `await` in the app comes back to this thread as it would on a phone.
using System.Diagnostics;

namespace DeviceHost;

sealed class MainLoop : IDispatcher, IDispatcherProvider
{
    readonly object _lock = new();
    readonly List<(long due, long seq, Action work)> _queue = new(); // sorted by (due, seq)
    readonly Stopwatch _clock = Stopwatch.StartNew();
    long _seq;

    public Thread Thread { get; } = Thread.CurrentThread;
    public Action<Exception> OnError = e => Console.WriteLine("! " + e);
    /// <summary>Checked whenever the queue is empty while pumping; returns true if it did something.</summary>
    public Func<bool> OnIdle = () => false;

    public long Now => _clock.ElapsedMilliseconds;

    // ---- IDispatcherProvider / IDispatcher ----
    public IDispatcher GetForCurrentThread() => Thread.CurrentThread == Thread ? this : null;
    public bool IsDispatchRequired => Thread.CurrentThread != Thread;
    public bool Dispatch(Action action) { Post(0, action); return true; }
    public bool DispatchDelayed(TimeSpan delay, Action action) { Post((long)Math.Max(0, delay.TotalMilliseconds), action); return true; }
    public IDispatcherTimer CreateTimer() => new Timer(this);

    public void Post(long delayMs, Action work)
    {
        lock (_lock)
        {
            var item = (Now + delayMs, _seq++, work);
            int i = _queue.Count;
            while (i > 0 && (_queue[i - 1].due > item.Item1)) i--;
            _queue.Insert(i, item);
            Monitor.PulseAll(_lock);
        }
    }

    bool RunOneDue()
    {
        Action work;
        lock (_lock)
        {
            if (_queue.Count == 0 || _queue[0].due > Now) return false;
            work = _queue[0].work;
            _queue.RemoveAt(0);
        }
        try { work(); } catch (Exception e) { OnError(e); }
        return true;
    }

    void WaitUntil(long until)
    {
        lock (_lock)
        {
            long next = _queue.Count > 0 ? Math.Min(_queue[0].due, until) : until;
            long ms = next - Now;
            if (ms > 0) Monitor.Wait(_lock, (int)Math.Min(ms, 50));
        }
    }

    /// <summary>Runs queued work until nothing has run for quietMs, or maxMs have passed.</summary>
    public void RunUntilIdle(int quietMs = 200, int maxMs = 5000)
    {
        long start = Now, lastWork = Now;
        while (true)
        {
            if (RunOneDue() || OnIdle()) { lastWork = Now; continue; }
            if (HttpWatch.InFlight > 0) lastWork = Now; // an answer is on its way: not idle yet
            if (Now - lastWork >= quietMs || Now - start >= maxMs) return;
            WaitUntil(Math.Min(lastWork + quietMs, start + maxMs));
        }
    }

    /// <summary>Runs queued work for exactly ms milliseconds.</summary>
    public void RunFor(int ms)
    {
        long end = Now + ms;
        while (Now < end)
        {
            if (RunOneDue() || OnIdle()) continue;
            WaitUntil(end);
        }
    }

    sealed class Timer : IDispatcherTimer
    {
        readonly MainLoop _loop;
        int _generation;
        public Timer(MainLoop loop) => _loop = loop;
        public TimeSpan Interval { get; set; }
        public bool IsRepeating { get; set; } = true;
        public bool IsRunning { get; private set; }
        public event EventHandler Tick;
        public void Start()
        {
            if (IsRunning) return;
            IsRunning = true;
            Schedule(++_generation);
        }
        public void Stop() { IsRunning = false; _generation++; }
        void Schedule(int generation) => _loop.Post((long)Interval.TotalMilliseconds, () =>
        {
            if (!IsRunning || generation != _generation) return;
            if (!IsRepeating) IsRunning = false;
            Tick?.Invoke(this, EventArgs.Empty);
            if (IsRunning && IsRepeating && generation == _generation) Schedule(generation);
        });
    }
}

/// <summary>
/// Counts the app's HTTP requests in flight (HttpClient's own diagnostic events), so that "idle"
/// waits for the server's answer as a user watching a spinner would.
/// </summary>
sealed class HttpWatch : IObserver<DiagnosticListener>, IObserver<KeyValuePair<string, object>>
{
    static int _inFlight;
    public static int InFlight => Volatile.Read(ref _inFlight);
    public static void Start() => DiagnosticListener.AllListeners.Subscribe(new HttpWatch());
    public void OnNext(DiagnosticListener listener)
    {
        if (listener.Name == "HttpHandlerDiagnosticListener") listener.Subscribe(this);
    }
    public void OnNext(KeyValuePair<string, object> e)
    {
        if (e.Key == "System.Net.Http.HttpRequestOut.Start") Interlocked.Increment(ref _inFlight);
        else if (e.Key == "System.Net.Http.HttpRequestOut.Stop") Interlocked.Decrement(ref _inFlight);
    }
    public void OnCompleted() { }
    public void OnError(Exception error) { }
}

/// <summary>Posts `await` continuations and async-void exceptions back to the main loop.</summary>
sealed class LoopSyncContext : SynchronizationContext
{
    readonly MainLoop _loop;
    public LoopSyncContext(MainLoop loop) => _loop = loop;
    public override void Post(SendOrPostCallback d, object state) => _loop.Dispatch(() => d(state));
    public override void Send(SendOrPostCallback d, object state)
    {
        if (!_loop.IsDispatchRequired) { d(state); return; }
        using var done = new ManualResetEventSlim();
        Exception error = null;
        _loop.Dispatch(() => { try { d(state); } catch (Exception e) { error = e; } finally { done.Set(); } });
        done.Wait();
        if (error != null) throw error;
    }
    public override SynchronizationContext CreateCopy() => this;
}
