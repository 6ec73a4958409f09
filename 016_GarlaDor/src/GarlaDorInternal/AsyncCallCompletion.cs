using System;
using System.Threading.Tasks;
using GarlaDor.Internal;

namespace GarlaDor.GarlaDorInternal;

/// <summary>
/// Represent asynchronous operations that return a value.
/// </summary>
public sealed class AsyncCallCompletion<TResult> : MarshalByRefObject, IAsyncCallCompletion<TResult>
{
  /// <summary>
  /// Factory for constructing a task representation of an asynchronous completion operation.
  /// </summary>
  /// <exception cref="ArgumentNullException"></exception>
  public static Task<TResult> FromProxy(Action<IAsyncCallCompletion<TResult>> beginProxy)
  {
    if (beginProxy == null)
    {
      throw new ArgumentNullException(nameof(beginProxy));
    }

    AsyncCallCompletion<TResult> completion = new();
    // The proxy receives the completion object and later calls OnCompleted or OnException on it,
    // possibly across remoting; the task stays pending until one of them is called.
    beginProxy(completion);
    return completion.Task;
  }

  /// <summary>
  /// Factory for constructing a task representation of an asynchronous completion operation.
  /// </summary>
  /// <exception cref="ArgumentNullException"></exception>
  public static Task<TResult> FromProxy<T0>(T0 arg0, Action<T0, IAsyncCallCompletion<TResult>> beginProxy)
  {
    if (beginProxy == null)
    {
      throw new ArgumentNullException(nameof(beginProxy));
    }

    AsyncCallCompletion<TResult> completion = new();
    beginProxy(arg0, completion);
    return completion.Task;
  }

  /// <summary>
  /// Factory for constructing a task representation of an asynchronous completion operation.
  /// </summary>
  /// <exception cref="ArgumentNullException"></exception>
  public static Task<TResult> FromProxy<T0, T1>(T0 arg0, T1 arg1, Action<T0, T1, IAsyncCallCompletion<TResult>> beginProxy)
  {
    if (beginProxy == null)
    {
      throw new ArgumentNullException(nameof(beginProxy));
    }

    AsyncCallCompletion<TResult> completion = new();
    beginProxy(arg0, arg1, completion);
    return completion.Task;
  }

  /// <summary>
  /// Factory for constructing a task representation of an asynchronous completion operation.
  /// </summary>
  /// <exception cref="ArgumentNullException"></exception>
  public static Task<TResult> FromProxy<T0, T1, T2>(T0 arg0, T1 arg1, T2 arg2, Action<T0, T1, T2, IAsyncCallCompletion<TResult>> beginProxy)
  {
    if (beginProxy == null)
    {
      throw new ArgumentNullException(nameof(beginProxy));
    }

    AsyncCallCompletion<TResult> completion = new();
    beginProxy(arg0, arg1, arg2, completion);
    return completion.Task;
  }

  /// <summary>
  /// Is called by server to communicate the successfully completed async operation and take the return value.
  /// </summary>
  public void OnCompleted(TResult result)
  {
    // SetResult throws if the task has already completed, so the server must report exactly one
    // outcome.
    tcs.SetResult(result);
  }

  /// <summary>
  /// It is called by server to communicate when a model error exception is occured. So that it can be propagated to the current context.
  /// </summary>
  public void OnException(Exception exception)
  {
    // The exception is stored on the task and rethrown wherever the task is awaited, so a model
    // error surfaces in the caller's context.
    tcs.SetException(exception);
  }

  /// <summary>
  /// Each completion object owns a single source, so every FromProxy call gets its own task.
  /// </summary>
  private readonly TaskCompletionSource<TResult> tcs = new();

  /// <summary>
  /// The task is private so callers can only obtain it through FromProxy.
  /// </summary>
  private Task<TResult> Task { get { return tcs.Task; } }
}
