using System;
using System.Threading;
using System.Threading.Tasks;

namespace Brimeto.Ssi.DriverCommon
{
    /// <summary>
    /// Runs a driver's synchronous method on the thread pool behind the Begin/End pattern. The
    /// Begin methods return an <see cref="IAsyncResult"/> whose AsyncState is the state passed, and
    /// call the callback, when one is given, once the method has ended. The End methods wait for
    /// the end, return the method's result, and rethrow the method's own exception.
    /// </summary>
    public static class AsyncHelper
    {
        /// <summary>
        /// Begins running a method without arguments or result.
        /// </summary>
        /// <param name="method">The method to run.</param>
        /// <param name="callback">Called once the method has ended; may be null.</param>
        /// <param name="state">The state handed back as AsyncState.</param>
        /// <returns>The result to pass to <see cref="EndMethod(IAsyncResult)"/>.</returns>
        public static IAsyncResult BeginMethod(Action method, AsyncCallback callback, object state)
        {
            return WithCallback(Task.Factory.StartNew(_ => method(), state, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default), callback);
        }

        /// <summary>
        /// Begins running a method with one argument and no result.
        /// </summary>
        /// <param name="method">The method to run.</param>
        /// <param name="arg">The argument.</param>
        /// <param name="callback">Called once the method has ended; may be null.</param>
        /// <param name="state">The state handed back as AsyncState.</param>
        /// <returns>The result to pass to <see cref="EndMethod(IAsyncResult)"/>.</returns>
        public static IAsyncResult BeginMethod<T>(Action<T> method, T arg, AsyncCallback callback, object state)
        {
            return BeginMethod(() => method(arg), callback, state);
        }

        /// <summary>
        /// Begins running a method with two arguments and no result.
        /// </summary>
        /// <param name="method">The method to run.</param>
        /// <param name="arg1">The first argument.</param>
        /// <param name="arg2">The second argument.</param>
        /// <param name="callback">Called once the method has ended; may be null.</param>
        /// <param name="state">The state handed back as AsyncState.</param>
        /// <returns>The result to pass to <see cref="EndMethod(IAsyncResult)"/>.</returns>
        public static IAsyncResult BeginMethod<T1, T2>(Action<T1, T2> method, T1 arg1, T2 arg2, AsyncCallback callback, object state)
        {
            return BeginMethod(() => method(arg1, arg2), callback, state);
        }

        /// <summary>
        /// Begins running a method without arguments that returns a result.
        /// </summary>
        /// <param name="method">The method to run.</param>
        /// <param name="callback">Called once the method has ended; may be null.</param>
        /// <param name="state">The state handed back as AsyncState.</param>
        /// <returns>The result to pass to <see cref="EndMethod{TResult}(IAsyncResult)"/>.</returns>
        public static IAsyncResult BeginMethod<TResult>(Func<TResult> method, AsyncCallback callback, object state)
        {
            return WithCallback(Task.Factory.StartNew(_ => method(), state, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default), callback);
        }

        /// <summary>
        /// Begins running a method with one argument that returns a result.
        /// </summary>
        /// <param name="method">The method to run.</param>
        /// <param name="arg">The argument.</param>
        /// <param name="callback">Called once the method has ended; may be null.</param>
        /// <param name="state">The state handed back as AsyncState.</param>
        /// <returns>The result to pass to <see cref="EndMethod{TResult}(IAsyncResult)"/>.</returns>
        public static IAsyncResult BeginMethod<T, TResult>(Func<T, TResult> method, T arg, AsyncCallback callback, object state)
        {
            return BeginMethod(() => method(arg), callback, state);
        }

        /// <summary>
        /// Waits for a method without result to end.
        /// </summary>
        /// <param name="asyncResult">The result of the Begin call.</param>
        public static void EndMethod(IAsyncResult asyncResult)
        {
            // GetResult rethrows the method's own exception rather than an AggregateException.
            ((Task)asyncResult).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Waits for a method to end and returns its result.
        /// </summary>
        /// <param name="asyncResult">The result of the Begin call.</param>
        /// <returns>The method's result.</returns>
        public static TResult EndMethod<TResult>(IAsyncResult asyncResult)
        {
            return ((Task<TResult>)asyncResult).GetAwaiter().GetResult();
        }

        private static TTask WithCallback<TTask>(TTask task, AsyncCallback callback) where TTask : Task
        {
            if (callback != null)
            {
                task.ContinueWith(t => callback(t), TaskScheduler.Default);
            }
            return task;
        }
    }
}
