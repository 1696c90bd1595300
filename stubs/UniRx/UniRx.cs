// Stand-in for UniRx, which can't be had outside Unity: the members the game calls, handed on to System.Reactive.
// MainThreadIgnoreTimeScale runs in real time unless another scheduler (a test's HistoricalScheduler) is set.
using System;
using System.Reactive.Concurrency;
using System.Reactive.Subjects;

namespace UniRx
{
    public static class Observable
    {
        public static IObservable<long> Timer(TimeSpan dueTime, IScheduler scheduler)
        {
            return System.Reactive.Linq.Observable.Timer(dueTime, scheduler);
        }
    }

    public static class Scheduler
    {
        /// <summary>
        /// Thread pool here, not UniRx's main thread.
        /// </summary>
        public static IScheduler MainThreadIgnoreTimeScale = System.Reactive.Concurrency.Scheduler.Default;
    }

    public class ReactiveProperty<T>
    {
        readonly BehaviorSubject<T> subject = new BehaviorSubject<T>(default(T));

        public T Value
        {
            get { return subject.Value; }
            set { subject.OnNext(value); }
        }
    }
}
