/*
 * Runs Unity coroutines for code that has no MonoBehaviour of its own. Create spawns a throwaway
 * GameObject that waits for an AsyncOperation or an IEnumerator, runs the callback and then
 * destroys itself. The static DoStart methods share one lazily created executor. DoStartCoroutine
 * starts a routine at once, while DoStartCoroutineQueue appends it to a queue that a single driver
 * coroutine runs one routine at a time, in order. DoStopCoroutine drops a queued routine, restarts
 * the driver without the current routine, or stops a directly started one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 协程调度管理器
/// </summary>
public class CoroutineExecutor : MonoBehaviour
{
    public Action DoneCallback = null;
    private static GameObject s_go = null;
    private static CoroutineExecutor s_executor = null;
    private IEnumerator _procQueueRunning = null;
    private IEnumerator _pendingCoroutine = null;
    private LinkedList<IEnumerator> _coroutineQueue = new LinkedList<IEnumerator>();

    // Use this for initialization
    void Start()
    {
        // Keeps the shared executor alive across scene loads, so its coroutines are not cut off by
        // a scene change.
        DontDestroyOnLoad(transform.gameObject);
    }

    /// <summary>
    /// Actual Do
    /// </summary>
    void Do(AsyncOperation ao, Action callback)
    {
        DoneCallback = callback;
        StartCoroutine(_WaitForDone(ao));
    }
    IEnumerator _WaitForDone(AsyncOperation ao)
    {
        if(null != ao)
        {
            // Polls once per frame until the operation finishes. A null operation skips the wait,
            // so the callback runs on the first step.
            while (!ao.isDone)
            {
                yield return 1;
            }
        } 

        if (null != DoneCallback)
        {
            DoneCallback();
        }

        // end 自杀
        Destroy(gameObject);
        yield return 0;
    }

    void Do(IEnumerator routine, Action callback)
    {
        DoneCallback = callback;
        StartCoroutine(_WaitForDone(routine));
    }
    IEnumerator _WaitForDone(IEnumerator routine)
    {
        if (null != routine)
        {
            // Yielding the enumerator makes Unity run it as a nested coroutine and resume here
            // only after it has finished.
            yield return routine;
        }

        if (null != DoneCallback)
        {
            DoneCallback();
        }

        // end 自杀
        Destroy(gameObject);
        yield return 0;
    }

    public static void Create( AsyncOperation ao, Action callback)
    {
        GameObject goTemp = new GameObject();
        goTemp.name = "temp_CoroutineExecutor";
        CoroutineExecutor coru = goTemp.AddComponent<CoroutineExecutor>();
        if (null != coru)
        {
            coru.Do( ao, callback);
        }
    }

    public static void Create(IEnumerator routine, Action callback)
    {
        GameObject goTemp = new GameObject();
        goTemp.name = "temp_CoroutineExecutor";
        CoroutineExecutor coru = goTemp.AddComponent<CoroutineExecutor>();
        if (null != coru)
        {
            coru.Do(routine, callback);
        }
    }

    public static Coroutine DoStartCoroutine(IEnumerator routine)
    {
        initGo();
        return s_executor.StartCoroutine(routine);
    }

    public static void DoStartCoroutineQueue(IEnumerator routine)
    {
        initGo();
        s_executor.StartCoroutineQueue(routine);
    }

    private void StartCoroutineQueue(IEnumerator co)
    {
        _coroutineQueue.AddLast(co);
        // Only one driver runs at a time. A routine added while the driver runs is picked up by
        // its loop, so it waits for all earlier ones.
        if (_procQueueRunning == null)
        {
            _procQueueRunning = _PendingQueue();
            StartCoroutine(_procQueueRunning);
        }
    }

    private IEnumerator _PendingQueue()
    {
        while (_coroutineQueue.Count > 0)
        {
            var node = _coroutineQueue.First;
            _pendingCoroutine = node.Value;
            _coroutineQueue.Remove(node);        
            while (true)
            {
                try
                {
                    // The routine is stepped by hand rather than yielded as a nested coroutine. An
                    // exception is therefore caught here and logged, and the driver moves on to
                    // the next queued routine.
                    if (!_pendingCoroutine.MoveNext()) break;
                }
                catch (Exception e)
                {
                    Debug.LogError(e);
                    break;
                }
                // Passes on what the routine yielded, so Unity wait instructions such as
                // WaitForSeconds still take effect between steps.
                yield return _pendingCoroutine.Current;
            }
        }
        // Cleared so the next enqueue starts a fresh driver, and a stop of the finished routine
        // is not taken for a stop of the driver.
        _procQueueRunning = null;
        _pendingCoroutine = null;
    }

    public static void DoStopCoroutine(IEnumerator routine)
    {
        if (null != s_executor)
        {
            // A routine still waiting in the queue is simply removed. The current one needs the
            // driver stopped and, if more routines remain, a fresh driver started for them.
            if (s_executor._coroutineQueue.Contains(routine))
            {
                s_executor._coroutineQueue.Remove(routine);
            }
            else if (s_executor._pendingCoroutine == routine)
            {
                s_executor.StopCoroutine(s_executor._procQueueRunning);
                s_executor._procQueueRunning = null;
                s_executor._pendingCoroutine = null;

                if (s_executor._coroutineQueue.Count > 0)
                {
                    s_executor._procQueueRunning = s_executor._PendingQueue();
                    s_executor.StartCoroutine(s_executor._procQueueRunning);
                }
            }
            else
            {
                // Any other routine is treated as one started through DoStartCoroutine on the
                // shared executor.
                s_executor.StopCoroutine(routine);
            }
        }
    }

    private static void initGo()
    {
        if (null == s_go)
        {
            s_go = new GameObject();
            s_go.name = "CoroutineExecutor";
            s_executor = s_go.AddComponent<CoroutineExecutor>();
        }
    }
}
