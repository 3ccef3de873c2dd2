/*
 * Wraps a delegate so it runs at most once per interval, on the leading edge: a call that arrives
 * within the interval after the last accepted call is dropped, not deferred. Every wrapper made by
 * one instance shares _lastExecutionTime, so wrappers throttle each other.
 */
using System;

namespace Mitalia.Utils;

public class ThrottleFunction
{
    private readonly TimeSpan _throttleInterval;
    /// <summary>
    /// MinValue makes the first call always run.
    /// </summary>
    private DateTime _lastExecutionTime = DateTime.MinValue;

    public ThrottleFunction(TimeSpan throttleInterval)
    {
        _throttleInterval = throttleInterval;
    }

    public Action Throttle(Action action)
    {
        return () =>
        {
            var now = DateTime.Now;
            // With 700 ms, calls at 0, 300 and 800 ms run, drop and run: 800 - 0 is at least 700,
            // while 300 - 0 is not. Only accepted calls move the start time.
            if (now - _lastExecutionTime < _throttleInterval)
                return;
            
            _lastExecutionTime = now;
            action();
        };
    }

    public Action<T> Throttle<T>(Action<T> action)
    {
        return (arg) =>
        {
            var now = DateTime.Now;
            if (now - _lastExecutionTime < _throttleInterval)
                return;
            
            _lastExecutionTime = now;
            action(arg);
        };
    }

    public EventHandler Throttle(EventHandler eventHandler)
    {
        return (sender, args) =>
        {
            var now = DateTime.Now;
            if (now - _lastExecutionTime < _throttleInterval)
                return;
            
            _lastExecutionTime = now;
            eventHandler(sender, args);
        };
    }

    public EventHandler<TEventArgs> Throttle<TEventArgs>(EventHandler<TEventArgs> eventHandler) where TEventArgs : EventArgs
    {
        return (sender, args) =>
        {
            var now = DateTime.Now;
            if (now - _lastExecutionTime < _throttleInterval)
                return;
            
            _lastExecutionTime = now;
            eventHandler(sender, args);
        };
    }

    public Windows.Foundation.TypedEventHandler<TSender, TResult> Throttle<TSender, TResult>(Windows.Foundation.TypedEventHandler<TSender, TResult> eventHandler)
    {
        return (sender, args) =>
        {
            var now = DateTime.Now;
            if (now - _lastExecutionTime < _throttleInterval)
                return;
            
            _lastExecutionTime = now;
            eventHandler(sender, args);
        };
    }
}
