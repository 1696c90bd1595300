/*
 * Lets any thread hand work to the main thread: AddAction puts it in a static queue that every
 * Update, on any instance, drains in order.
 */
using System;
using System.Collections.Concurrent;
using UnityEngine;

public class DoOnMainThread : MonoBehaviour
{
    static readonly ConcurrentQueue<Action> actions = new ConcurrentQueue<Action>();

    public static void AddAction(Action action)
    {
        actions.Enqueue(action);
    }

    public void Update()
    {
        Action action;
        while (actions.TryDequeue(out action))
            action();
    }
}
