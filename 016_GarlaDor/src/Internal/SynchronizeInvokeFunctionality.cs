/*
 * Runs a caller-supplied delegate on the thread owned by an ISynchronizeInvoke object when that
 * object reports InvokeRequired, and calls it directly otherwise. Each typed Invoke override takes
 * the arguments plus the target delegate; in the marshalled branch, overrides with parameters box
 * the arguments into an object array in declaration order. They then pass the array to the private
 * Invoke, which calls BeginInvoke and then EndInvoke, so the caller blocks until the target has
 * run. The overrides cast the returned object to TResult and read by-reference results back out of
 * the same array. The only shared state is the synchronizing object, fixed at construction and
 * never reassigned.
 */
namespace GarlaDor.Internal
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Implements the base class's typed call entry points by deciding per call between a direct
    /// call on the current thread and a blocking call routed through the synchronizing object.
    /// </summary>
    public class SynchronizeInvokeFunctionality : WrapperFunctionalityBase
    {
        /// <summary>
        /// Decides whether marshalling is needed and performs it; after either constructor it is
        /// non-null, because the public one rejects null and the protected one uses the instance
        /// itself.
        /// </summary>
        private readonly ISynchronizeInvoke instance;

        /// <summary>
        /// Wraps an external synchronizing object; null is rejected here so later calls never
        /// dereference a null field.
        /// </summary>
        public SynchronizeInvokeFunctionality(ISynchronizeInvoke Instance)
        {
            if (Instance == null)
                throw new ArgumentNullException("Instance");
            this.instance = Instance;
        }

        /// <summary>
        /// For a subclass that is its own synchronizing object.
        /// </summary>
        protected SynchronizeInvokeFunctionality()
        {
            // The cast succeeds only when the derived type implements ISynchronizeInvoke;
            // otherwise construction throws InvalidCastException, so a subclass using this
            // constructor must implement the interface.
            this.instance = (ISynchronizeInvoke)this;
        }

        /// <summary>
        /// Read afresh on every call rather than cached, because the answer depends on which thread
        /// is calling at that moment.
        /// </summary>
        private bool InvokeRequired => this.instance.InvokeRequired;

        /// <summary>
        /// When marshalling is needed, null is passed as the argument array because the target
        /// takes no parameters; the object that comes back is cast to TResult, so it must be of
        /// that type.
        /// </summary>
        public override TResult Invoke0<TResult>(TargetMethod0<TResult> Method)
        {
            TResult result;
            // Both branches produce the same result; the direct branch just skips the
            // queue-and-wait round trip when the caller is already on the right thread.
            if (InvokeRequired)
                result = (TResult)this.Invoke(Method, null);
            else
                result = Method();
            return result;
        }
        /// <summary>
        /// A by-reference parameter cannot travel inside an object array by reference, so its value
        /// is boxed into the array, the target runs through the synchronizing object, and the slot
        /// is read back afterwards.
        /// </summary>
        public override TResult Invoke1r<T0, TResult>(ref T0 P0, TargetMethod1r<T0, TResult> Method)
        {
            TResult result;
            if (InvokeRequired)
            {
                var argsForInvoke = new object[] { P0 };
                result = (TResult)this.Invoke(Method, argsForInvoke);
                // This copy-back relies on the synchronizing object's invoker writing changed
                // by-reference values into the same array, as reflection-based delegate invocation
                // does. Example: P0 = 5 and the target sets its parameter to 6, so slot 0 holds a
                // boxed 6 and P0 becomes 6. A null slot with a non-nullable value type T0 makes
                // this unboxing cast throw.
                P0 = (T0)argsForInvoke[0];
            }
            else
                result = Method(ref P0);
            return result;
        }
        /// <summary>
        /// The argument is boxed for the marshalled call and nothing is read back, because the
        /// caller cannot observe changes to a by-value parameter.
        /// </summary>
        public override TResult Invoke1v<T0, TResult>(T0 P0, TargetMethod1v<T0, TResult> Method)
        {
            TResult result;
            if (InvokeRequired)
            {
                var argsForInvoke = new object[] { P0 };
                result = (TResult)this.Invoke(Method, argsForInvoke);
            }
            else
                result = Method(P0);
            return result;
        }
        /// <summary>
        /// Both parameters are by reference, so both slots are copied back. The array order must
        /// match the delegate's parameter order because the invoker binds arguments by position.
        /// </summary>
        public override TResult Invoke2rr<T0, T1, TResult>(ref T0 P0, ref T1 P1,
            TargetMethod2rr<T0, T1, TResult> Method)
        {
            TResult result;
            if (InvokeRequired)
            {
                var argsForInvoke = new object[] { P0, P1 };
                result = (TResult)this.Invoke(Method, argsForInvoke);
                P0 = (T0)argsForInvoke[0];
                P1 = (T1)argsForInvoke[1];
            }
            else
                result = Method(ref P0, ref P1);
            return result;
        }
        /// <summary>
        /// Only the first parameter is by reference, so only slot 0 is read back; slot 1 is input
        /// only and its contents after the call are ignored.
        /// </summary>
        public override TResult Invoke2rv<T0, T1, TResult>(ref T0 P0, T1 P1,
            TargetMethod2rv<T0, T1, TResult> Method)
        {
            TResult result;
            if (InvokeRequired)
            {
                var argsForInvoke = new object[] { P0, P1 };
                result = (TResult)this.Invoke(Method, argsForInvoke);
                P0 = (T0)argsForInvoke[0];
            }
            else
                result = Method(ref P0, P1);
            return result;
        }
        /// <summary>
        /// Mirror of the previous shape: slot 1 carries the by-reference value out, and slot 0 is
        /// input only.
        /// </summary>
        public override TResult Invoke2vr<T0, T1, TResult>(T0 P0, ref T1 P1,
            TargetMethod2vr<T0, T1, TResult> Method)
        {
            TResult result;
            if (InvokeRequired)
            {
                var argsForInvoke = new object[] { P0, P1 };
                result = (TResult)this.Invoke(Method, argsForInvoke);
                P1 = (T1)argsForInvoke[1];
            }
            else
                result = Method(P0, ref P1);
            return result;
        }
        /// <summary>
        /// The last of three parameters is by reference, so only index 2 is copied back. Example:
        /// args {a, b, 0}, the target writes 42 to its third parameter, and P2 becomes 42 while P0
        /// and P1 are untouched.
        /// </summary>
        public override TResult Invoke3vvr<T0, T1, T2, TResult>(T0 P0, T1 P1, ref T2 P2,
            TargetMethod3vvr<T0, T1, T2, TResult> Method)
        {
            TResult result;
            if (InvokeRequired)
            {
                var argsForInvoke = new object[] { P0, P1, P2 };
                result = (TResult)this.Invoke(Method, argsForInvoke);
                P2 = (T2)argsForInvoke[2];
            }
            else
                result = Method(P0, P1, ref P2);
            return result;
        }
        /// <summary>
        /// The last two parameters are by reference; indices 1 and 2 are copied back in order, and
        /// index 0 is not.
        /// </summary>
        public override TResult Invoke3vrr<T0, T1, T2, TResult>(T0 p0, ref T1 p1, ref T2 p2,
            TargetMethod3vrr<T0, T1, T2, TResult> method)
        {
            TResult result;
            if (InvokeRequired)
            {
                var argsForInvoke = new object[] { p0, p1, p2 };
                result = (TResult)this.Invoke(method, argsForInvoke);
                p1 = (T1)argsForInvoke[1];
                p2 = (T2)argsForInvoke[2];
            }
            else
                result = method(p0, ref p1, ref p2);
            return result;
        }
        /// <summary>
        /// Two by-value arguments are boxed in, the return value is cast out, and nothing is copied
        /// back.
        /// </summary>
        public override TResult Invoke2vv<T0, T1, TResult>(T0 P0, T1 P1,
            TargetMethod2vv<T0, T1, TResult> Method)
        {
            TResult result;
            if (InvokeRequired)
            {
                var argsForInvoke = new object[] { P0, P1 };
                result = (TResult)this.Invoke(Method, argsForInvoke);
            }
            else
                result = Method(P0, P1);
            return result;
        }
        /// <summary>
        /// The first two parameters are by reference, so indices 0 and 1 are read back; index 2 is
        /// a value parameter and is left alone.
        /// </summary>
        public override TResult Invoke3rrv<T0, T1, T2, TResult>(ref T0 P0, ref T1 P1, T2 P2,
            TargetMethod3rrv<T0, T1, T2, TResult> Method)
        {
            TResult result;
            if (InvokeRequired)
            {
                var argsForInvoke = new object[] { P0, P1, P2 };
                result = (TResult)this.Invoke(Method, argsForInvoke);
                P0 = (T0)argsForInvoke[0];
                P1 = (T1)argsForInvoke[1];
            }
            else
                result = Method(ref P0, ref P1, P2);
            return result;
        }
        /// <summary>
        /// Four arguments with the first two by reference; indices 0 and 1 are read back, and
        /// indices 2 and 3 are input only.
        /// </summary>
        public override TResult Invoke4rrvv<T0, T1, T2, T3, TResult>(ref T0 P0, ref T1 P1, T2 P2, T3 P3,
            TargetMethod4rrvv<T0, T1, T2, T3, TResult> Method)
        {
            TResult result;
            if (InvokeRequired)
            {
                var argsForInvoke = new object[] { P0, P1, P2, P3 };
                result = (TResult)this.Invoke(Method, argsForInvoke);
                P0 = (T0)argsForInvoke[0];
                P1 = (T1)argsForInvoke[1];
            }
            else
                result = Method(ref P0, ref P1, P2, P3);
            return result;
        }
        /// <summary>
        /// Every parameter is by reference, so all three slots are read back after the call. The
        /// direct branch passes all three references straight to the target.
        /// </summary>
        public override TResult Invoke3rrr<T0, T1, T2, TResult>(ref T0 P0, ref T1 P1, ref T2 P2,
            TargetMethod3rrr<T0, T1, T2, TResult> Method)
        {
            TResult result;
            if (InvokeRequired)
            {
                var argsForInvoke = new object[] { P0, P1, P2 };
                result = (TResult)this.Invoke(Method, argsForInvoke);
                P0 = (T0)argsForInvoke[0];
                P1 = (T1)argsForInvoke[1];
                P2 = (T2)argsForInvoke[2];
            }
            else
                result = Method(ref P0, ref P1, ref P2);
            return result;
        }
        /// <summary>
        /// The marshalled result is cast to TResult before any slot is read, so a type mismatch
        /// there throws before any parameter changes.
        /// </summary>
        public override TResult Invoke3rvv<T0, T1, T2, TResult>(ref T0 P0, T1 P1, T2 P2,
            TargetMethod3rvv<T0, T1, T2, TResult> Method)
        {
            TResult result;
            if (InvokeRequired)
            {
                var argsForInvoke = new object[] { P0, P1, P2 };
                result = (TResult)this.Invoke(Method, argsForInvoke);
                P0 = (T0)argsForInvoke[0];
                P1 = (T1)argsForInvoke[1];
                P2 = (T2)argsForInvoke[2];
            }
            else
                result = Method(ref P0, P1, P2);
            return result;
        }
        /// <summary>
        /// The array is built from exactly the three parameters in declaration order, which is how
        /// a positional invoker binds them to the delegate.
        /// </summary>
        public override TResult Invoke3vvv<T0, T1, T2, TResult>(T0 P0, T1 P1, T2 P2,
            TargetMethod3vvv<T0, T1, T2, TResult> Method)
        {
            TResult result;
            if (InvokeRequired)
            {
                var argsForInvoke = new object[] { P0, P1, P2 };
                result = (TResult)this.Invoke(Method, argsForInvoke);
            }
            else
                result = Method(P0, P1, P2);
            return result;
        }
        /// <summary>
        /// The last two of four parameters are by reference, so slots 2 and 3 are read back.
        /// </summary>
        public override TResult Invoke4vvrr<T0, T1, T2, T3, TResult>(T0 P0, T1 P1, ref T2 P2,
            ref T3 P3, TargetMethod4vvrr<T0, T1, T2, T3, TResult> Method)
        {
            TResult result;
            if (InvokeRequired)
            {
                var argsForInvoke = new object[] { P0, P1, P2, P3 };
                result = (TResult)this.Invoke(Method, argsForInvoke);
                P2 = (T2)argsForInvoke[2];
                P3 = (T3)argsForInvoke[3];
            }
            else
                result = Method(P0, P1, ref P2, ref P3);
            return result;
        }
        /// <summary>
        /// Four value arguments are boxed in order; only the return value comes back.
        /// </summary>
        public override TResult Invoke4vvvv<T0, T1, T2, T3, TResult>(T0 P0, T1 P1, T2 P2, T3 P3,
            TargetMethod4vvvv<T0, T1, T2, T3, TResult> Method)
        {
            TResult result;
            if (InvokeRequired)
            {
                var argsForInvoke = new object[] { P0, P1, P2, P3 };
                result = (TResult)this.Invoke(Method, argsForInvoke);
            }
            else
                result = Method(P0, P1, P2, P3);
            return result;
        }
        /// <summary>
        /// The first three parameters are by reference, so slots 0 through 2 are read back; slot 3
        /// is input only.
        /// </summary>
        public override TResult Invoke4rrrv<T0, T1, T2, T3, TResult>(ref T0 P0, ref T1 P1, ref T2 P2,
            T3 P3, TargetMethod4rrrv<T0, T1, T2, T3, TResult> Method)
        {
            TResult result;
            if (InvokeRequired)
            {
                var argsForInvoke = new object[] { P0, P1, P2, P3 };
                result = (TResult)this.Invoke(Method, argsForInvoke);
                P0 = (T0)argsForInvoke[0];
                P1 = (T1)argsForInvoke[1];
                P2 = (T2)argsForInvoke[2];
            }
            else
                result = Method(ref P0, ref P1, ref P2, P3);
            return result;
        }
        /// <summary>
        /// All four parameters are by reference, and all four slots are read back in index order
        /// once EndInvoke has returned.
        /// </summary>
        public override TResult Invoke4rrrr<T0, T1, T2, T3, TResult>(ref T0 P0, ref T1 P1, ref T2 P2, ref T3 P3,
            TargetMethod4rrrr<T0, T1, T2, T3, TResult> Method)
        {
            TResult result;
            if (InvokeRequired)
            {
                var argsForInvoke = new object[] { P0, P1, P2, P3 };
                result = (TResult)this.Invoke(Method, argsForInvoke);
                P0 = (T0)argsForInvoke[0];
                P1 = (T1)argsForInvoke[1];
                P2 = (T2)argsForInvoke[2];
                P3 = (T3)argsForInvoke[3];
            }
            else
                result = Method(ref P0, ref P1, ref P2, ref P3);
            return result;
        }
        /// <summary>
        /// Only the fourth parameter is by reference, so slot 3 alone is copied back.
        /// </summary>
        public override TResult Invoke4vvvr<T0, T1, T2, T3, TResult>(T0 P0, T1 P1, T2 P2,
            ref T3 P3, TargetMethod4vvvr<T0, T1, T2, T3, TResult> Method)
        {
            TResult result;
            if (InvokeRequired)
            {
                var argsForInvoke = new object[] { P0, P1, P2, P3 };
                result = (TResult)this.Invoke(Method, argsForInvoke);
                P3 = (T3)argsForInvoke[3];
            }
            else
                result = Method(P0, P1, P2, ref P3);
            return result;
        }
        /// <summary>
        /// Five by-reference parameters, and every slot is copied back. The casts run from 0 to 4,
        /// so if one throws, the earlier parameters already hold the new values and the later ones
        /// keep their old values.
        /// </summary>
        public override TResult Invoke5rrrrr<T0, T1, T2, T3, T4, TResult>
            (ref T0 P0, ref T1 P1, ref T2 P2, ref T3 P3, ref T4 P4,
        TargetMethod5rrrrr<T0, T1, T2, T3, T4, TResult> Method)
        {
            TResult result;
            if (InvokeRequired)
            {
                var argsForInvoke = new object[] { P0, P1, P2, P3, P4 };
                result = (TResult)this.Invoke(Method, argsForInvoke);
                P0 = (T0)argsForInvoke[0];
                P1 = (T1)argsForInvoke[1];
                P2 = (T2)argsForInvoke[2];
                P3 = (T3)argsForInvoke[3];
                P4 = (T4)argsForInvoke[4];
            }
            else
                result = Method(ref P0, ref P1, ref P2, ref P3, ref P4);
            return result;
        }
        /// <summary>
        /// The first of five parameters is by reference, so slot 0 alone is read back.
        /// </summary>
        public override TResult Invoke5rvvvv<T0, T1, T2, T3, T4, TResult>(ref T0 P0, T1 P1, T2 P2,
            T3 P3, T4 P4, TargetMethod5rvvvv<T0, T1, T2, T3, T4, TResult> Method)
        {
            TResult result;
            if (InvokeRequired)
            {
                var argsForInvoke = new object[] { P0, P1, P2, P3, P4 };
                result = (TResult)this.Invoke(Method, argsForInvoke);
                P0 = (T0)argsForInvoke[0];
            }
            else
                result = Method(ref P0, P1, P2, P3, P4);
            return result;
        }
        /// <summary>
        /// The first two of five parameters are by reference, so slots 0 and 1 are read back.
        /// </summary>
        public override TResult Invoke5rrvvv<T0, T1, T2, T3, T4, TResult>(ref T0 P0, ref T1 P1, T2 P2,
            T3 P3, T4 P4, TargetMethod5rrvvv<T0, T1, T2, T3, T4, TResult> Method)
        {
            TResult result;
            if (InvokeRequired)
            {
                var argsForInvoke = new object[] { P0, P1, P2, P3, P4 };
                result = (TResult)this.Invoke(Method, argsForInvoke);
                P0 = (T0)argsForInvoke[0];
                P1 = (T1)argsForInvoke[1];
            }
            else
                result = Method(ref P0, ref P1, P2, P3, P4);
            return result;
        }
        /// <summary>
        /// The middle pair, indices 2 and 3, are by reference and are the only slots read back;
        /// slots 0, 1 and 4 are input only.
        /// </summary>
        public override TResult Invoke5vvrrv<T0, T1, T2, T3, T4, TResult>(T0 P0, T1 P1, ref T2 P2,
            ref T3 P3, T4 P4, TargetMethod5vvrrv<T0, T1, T2, T3, T4, TResult> Method)
        {
            TResult result;
            if (InvokeRequired)
            {
                var argsForInvoke = new object[] { P0, P1, P2, P3, P4 };
                result = (TResult)this.Invoke(Method, argsForInvoke);
                P2 = (T2)argsForInvoke[2];
                P3 = (T3)argsForInvoke[3];
            }
            else
                result = Method(P0, P1, ref P2, ref P3, P4);
            return result;
        }
        /// <summary>
        /// Each marshalled call allocates its own array, so separate calls never share argument
        /// storage.
        /// </summary>
        public override TResult Invoke5vvvvv<T0, T1, T2, T3, T4, TResult>(T0 P0, T1 P1, T2 P2, T3 P3,
            T4 P4, TargetMethod5vvvvv<T0, T1, T2, T3, T4, TResult> Method)
        {
            TResult result;
            if (InvokeRequired)
            {
                var argsForInvoke = new object[] { P0, P1, P2, P3, P4 };
                result = (TResult)this.Invoke(Method, argsForInvoke);
            }
            else
                result = Method(P0, P1, P2, P3, P4);
            return result;
        }
        /// <summary>
        /// The last two of five parameters are by reference, so slots 3 and 4 are copied back.
        /// </summary>
        public override TResult Invoke5vvvrr<T0, T1, T2, T3, T4, TResult>(T0 P0, T1 P1, T2 P2,
            ref T3 P3, ref T4 P4, TargetMethod5vvvrr<T0, T1, T2, T3, T4, TResult> Method)
        {
            TResult result;
            if (InvokeRequired)
            {
                var argsForInvoke = new object[] { P0, P1, P2, P3, P4 };
                result = (TResult)this.Invoke(Method, argsForInvoke);
                P3 = (T3)argsForInvoke[3];
                P4 = (T4)argsForInvoke[4];
            }
            else
                result = Method(P0, P1, P2, ref P3, ref P4);
            return result;
        }
        /// <summary>
        /// Nine by-reference parameters, all read back from slots 0 to 8 after the blocking call.
        /// Value-type arguments are boxed into the array and unboxed on the way out.
        /// </summary>
        public override TResult Invoke9rrrrrrrrr<T0, T1, T2, T3, T4, T5, T6, T7, T8, TResult>(ref T0 P0, ref T1 P1, ref T2 P2, ref T3 P3, ref T4 P4, ref T5 P5, ref T6 P6, ref T7 P7, ref T8 P8,
            TargetMethod9rrrrrrrrr<T0, T1, T2, T3, T4, T5, T6, T7, T8, TResult> Method)
        {
            TResult result;
            if (InvokeRequired)
            {
                var argsForInvoke = new object[] { P0, P1, P2, P3, P4, P5, P6, P7, P8 };
                result = (TResult)this.Invoke(Method, argsForInvoke);
                P0 = (T0)argsForInvoke[0];
                P1 = (T1)argsForInvoke[1];
                P2 = (T2)argsForInvoke[2];
                P3 = (T3)argsForInvoke[3];
                P4 = (T4)argsForInvoke[4];
                P5 = (T5)argsForInvoke[5];
                P6 = (T6)argsForInvoke[6];
                P7 = (T7)argsForInvoke[7];
                P8 = (T8)argsForInvoke[8];
            }
            else
                result = Method(ref P0, ref P1, ref P2, ref P3, ref P4, ref P5, ref P6, ref P7, ref P8);
            return result;
        }
        /// <summary>
        /// The last three of five parameters are by reference, so slots 2, 3 and 4 are copied back.
        /// </summary>
        public override TResult Invoke5vvrrr<T0, T1, T2, T3, T4, TResult>(T0 P0, T1 P1, ref T2 P2,
            ref T3 P3, ref T4 P4, TargetMethod5vvrrr<T0, T1, T2, T3, T4, TResult> Method)
        {
            TResult result;
            if (InvokeRequired)
            {
                var argsForInvoke = new object[] { P0, P1, P2, P3, P4 };
                result = (TResult)this.Invoke(Method, argsForInvoke);
                P2 = (T2)argsForInvoke[2];
                P3 = (T3)argsForInvoke[3];
                P4 = (T4)argsForInvoke[4];
            }
            else
                result = Method(P0, P1, ref P2, ref P3, ref P4);
            return result;
        }
        /// <summary>
        /// The last three of six parameters are by reference, so slots 3 to 5 are copied back;
        /// slots 0 to 2 are input only.
        /// </summary>
        public override TResult Invoke6vvvrrr<T0, T1, T2, T3, T4, T5, TResult>(T0 P0, T1 P1, T2 P2,
            ref T3 P3, ref T4 P4, ref T5 P5, TargetMethod6vvvrrr<T0, T1, T2, T3, T4, T5, TResult> Method)
        {
            TResult result;
            if (InvokeRequired)
            {
                var argsForInvoke = new object[] { P0, P1, P2, P3, P4, P5 };
                result = (TResult)this.Invoke(Method, argsForInvoke);
                P3 = (T3)argsForInvoke[3];
                P4 = (T4)argsForInvoke[4];
                P5 = (T5)argsForInvoke[5];
            }
            else
                result = Method(P0, P1, P2, ref P3, ref P4, ref P5);
            return result;
        }
        /// <summary>
        /// The last four of six parameters are by reference, so slots 2 to 5 are read back.
        /// </summary>
        public override TResult Invoke6vvrrrr<T0, T1, T2, T3, T4, T5, TResult>(T0 p0, T1 p1, ref T2 p2,
            ref T3 p3, ref T4 p4, ref T5 p5, TargetMethod6vvrrrr<T0, T1, T2, T3, T4, T5, TResult> method)
        {
            TResult result;
            if (InvokeRequired)
            {
                var argsForInvoke = new object[] { p0, p1, p2, p3, p4, p5 };
                result = (TResult)this.Invoke(method, argsForInvoke);
                p2 = (T2)argsForInvoke[2];
                p3 = (T3)argsForInvoke[3];
                p4 = (T4)argsForInvoke[4];
                p5 = (T5)argsForInvoke[5];
            }
            else
                result = method(p0, p1, ref p2, ref p3, ref p4, ref p5);
            return result;
        }
        /// <summary>
        /// All but the first of six parameters are by reference, so slots 1 to 5 are read back.
        /// </summary>
        public override TResult Invoke6vrrrrr<T0, T1, T2, T3, T4, T5, TResult>(T0 p0, ref T1 p1,
            ref T2 p2, ref T3 p3, ref T4 p4, ref T5 p5, TargetMethod6vrrrrr<T0, T1, T2, T3, T4, T5, TResult> method)
        {
            TResult result;
            if (InvokeRequired)
            {
                var argsForInvoke = new object[] { p0, p1, p2, p3, p4, p5 };
                result = (TResult)this.Invoke(method, argsForInvoke);
                p1 = (T1)argsForInvoke[1];
                p2 = (T2)argsForInvoke[2];
                p3 = (T3)argsForInvoke[3];
                p4 = (T4)argsForInvoke[4];
                p5 = (T5)argsForInvoke[5];
            }
            else
                result = method(p0, ref p1, ref p2, ref p3, ref p4, ref p5);
            return result;
        }
        /// <summary>
        /// The first five of six parameters are by reference, so slots 0 to 4 are read back; slot 5
        /// is input only.
        /// </summary>
        public override TResult Invoke6rrrrrv<T0, T1, T2, T3, T4, T5, TResult>(ref T0 p0, ref T1 p1,
            ref T2 p2, ref T3 p3, ref T4 p4, T5 p5,
            TargetMethod6rrrrrv<T0, T1, T2, T3, T4, T5, TResult> method)
        {
            TResult result;
            if (InvokeRequired)
            {
                var argsForInvoke = new object[] { p0, p1, p2, p3, p4, p5 };
                result = (TResult)this.Invoke(method, argsForInvoke);
                p0 = (T0)argsForInvoke[0];
                p1 = (T1)argsForInvoke[1];
                p2 = (T2)argsForInvoke[2];
                p3 = (T3)argsForInvoke[3];
                p4 = (T4)argsForInvoke[4];
            }
            else
                result = method(ref p0, ref p1, ref p2, ref p3, ref p4, p5);
            return result;
        }
        /// <summary>
        /// The parameters at indices 2 and 3 are by reference, and only those two slots are copied
        /// back.
        /// </summary>
        public override TResult Invoke6vvrrvv<T0, T1, T2, T3, T4, T5, TResult>(T0 p0, T1 p1, ref T2 p2,
            ref T3 p3, T4 p4, T5 p5, TargetMethod6vvrrvv<T0, T1, T2, T3, T4, T5, TResult> method)
        {
            TResult result;
            if (InvokeRequired)
            {
                var argsForInvoke = new object[] { p0, p1, p2, p3, p4, p5 };
                result = (TResult)this.Invoke(method, argsForInvoke);
                p2 = (T2)argsForInvoke[2];
                p3 = (T3)argsForInvoke[3];
            }
            else
                result = method(p0, p1, ref p2, ref p3, p4, p5);
            return result;
        }
        /// <summary>
        /// Six by-reference parameters; each of slots 0 to 5 is copied back in order.
        /// </summary>
        public override TResult Invoke6rrrrrr<T0, T1, T2, T3, T4, T5, TResult>
            (ref T0 p0, ref T1 p1, ref T2 p2, ref T3 p3, ref T4 p4, ref T5 p5,
        TargetMethod6rrrrrr<T0, T1, T2, T3, T4, T5, TResult> method)
        {
            TResult result;
            if (InvokeRequired)
            {
                var argsForInvoke = new object[] { p0, p1, p2, p3, p4, p5 };
                result = (TResult)this.Invoke(method, argsForInvoke);
                p0 = (T0)argsForInvoke[0];
                p1 = (T1)argsForInvoke[1];
                p2 = (T2)argsForInvoke[2];
                p3 = (T3)argsForInvoke[3];
                p4 = (T4)argsForInvoke[4];
                p5 = (T5)argsForInvoke[5];
            }
            else
                result = method(ref p0, ref p1, ref p2, ref p3, ref p4, ref p5);
            return result;
        }
        /// <summary>
        /// When InvokeRequired is false no array is allocated, so the direct path costs only the
        /// delegate call.
        /// </summary>
        public override TResult Invoke6vvvvvv<T0, T1, T2, T3, T4, T5, TResult>(T0 p0, T1 p1, T2 p2,
            T3 p3, T4 p4, T5 p5, TargetMethod6vvvvvv<T0, T1, T2, T3, T4, T5, TResult> method)
        {
            TResult result;
            if (InvokeRequired)
            {
                var argsForInvoke = new object[] { p0, p1, p2, p3, p4, p5 };
                result = (TResult)this.Invoke(method, argsForInvoke);
                p0 = (T0)argsForInvoke[0];
                p1 = (T1)argsForInvoke[1];
                p2 = (T2)argsForInvoke[2];
                p3 = (T3)argsForInvoke[3];
                p4 = (T4)argsForInvoke[4];
                p5 = (T5)argsForInvoke[5];
            }
            else
                result = method(p0, p1, p2, p3, p4, p5);
            return result;
        }
        /// <summary>
        /// Only the last of six parameters is by reference, so slot 5 alone is read back.
        /// </summary>
        public override TResult Invoke6vvvvvr<T0, T1, T2, T3, T4, T5, TResult>
            (T0 p0, T1 p1, T2 p2, T3 p3, T4 p4, ref T5 p5,
        TargetMethod6vvvvvr<T0, T1, T2, T3, T4, T5, TResult> method)
        {
            TResult result;
            if (InvokeRequired)
            {
                var argsForInvoke = new object[] { p0, p1, p2, p3, p4, p5 };
                result = (TResult)this.Invoke(method, argsForInvoke);
                p5 = (T5)argsForInvoke[5];
            }
            else
                result = method(p0, p1, p2, p3, p4, ref p5);
            return result;
        }
        /// <summary>
        /// Indices 2 and 3 of seven parameters are by reference, and they are the only slots read
        /// back.
        /// </summary>
        public override TResult Invoke7vvrrvvv<T0, T1, T2, T3, T4, T5, T6, TResult>(T0 p0, T1 p1,
            ref T2 p2, ref T3 p3, T4 p4, T5 p5, T6 p6,
            TargetMethod7vvrrvvv<T0, T1, T2, T3, T4, T5, T6, TResult> method)
        {
            TResult result;
            if (InvokeRequired)
            {
                var argsForInvoke = new object[] { p0, p1, p2, p3, p4, p5, p6 };
                result = (TResult)this.Invoke(method, argsForInvoke);
                p2 = (T2)argsForInvoke[2];
                p3 = (T3)argsForInvoke[3];
            }
            else
                result = method(p0, p1, ref p2, ref p3, p4, p5, p6);
            return result;
        }
        /// <summary>
        /// Seven parameters: the first is by value and the rest are by reference. The direct branch
        /// passes references for indices 1 to 6, so the target updates them in place.
        /// </summary>
        public override TResult Invoke7vrrrrrr<T0, T1, T2, T3, T4, T5, T6, TResult>
            (T0 p0, ref T1 p1, ref T2 p2, ref T3 p3, ref T4 p4, ref T5 p5, ref T6 p6,
        TargetMethod7vrrrrrr<T0, T1, T2, T3, T4, T5, T6, TResult> method)
        {
            TResult result;
            if (InvokeRequired)
            {
                var argsForInvoke = new object[] { p0, p1, p2, p3, p4, p5, p6 };
                result = (TResult)this.Invoke(method, argsForInvoke);
                p0 = (T0)argsForInvoke[0];
                p1 = (T1)argsForInvoke[1];
                p2 = (T2)argsForInvoke[2];
                p3 = (T3)argsForInvoke[3];
                p4 = (T4)argsForInvoke[4];
                p5 = (T5)argsForInvoke[5];
                p6 = (T6)argsForInvoke[6];
            }
            else
                result = method(p0, ref p1, ref p2, ref p3, ref p4, ref p5, ref p6);
            return result;
        }
        /// <summary>
        /// The marshalled branch returns only after EndInvoke, so the calling thread stays blocked
        /// for as long as the target runs on the other thread.
        /// </summary>
        public override TResult Invoke8vvvvvvvv<T0, T1, T2, T3, T4, T5, T6, T7, TResult>(T0 p0, T1 p1,
            T2 p2, T3 p3, T4 p4, T5 p5, T6 p6, T7 p7,
            TargetMethod8vvvvvvvv<T0, T1, T2, T3, T4, T5, T6, T7, TResult> method)
        {
            TResult result;
            if (InvokeRequired)
            {
                var argsForInvoke = new object[] { p0, p1, p2, p3, p4, p5, p6, p7 };
                result = (TResult)this.Invoke(method, argsForInvoke);
                p0 = (T0)argsForInvoke[0];
                p1 = (T1)argsForInvoke[1];
                p2 = (T2)argsForInvoke[2];
                p3 = (T3)argsForInvoke[3];
                p4 = (T4)argsForInvoke[4];
                p5 = (T5)argsForInvoke[5];
                p6 = (T6)argsForInvoke[6];
                p7 = (T7)argsForInvoke[7];
            }
            else
                result = method(p0, p1, p2, p3, p4, p5, p6, p7);
            return result;
        }
        /// <summary>
        /// Only index 6 is by reference in the delegate signature; the direct branch passes p6 by
        /// reference, so the target updates it in place.
        /// </summary>
        public override TResult Invoke8vvvvvvrv<T0, T1, T2, T3, T4, T5, T6, T7, TResult>(T0 p0, T1 p1,
            T2 p2, T3 p3, T4 p4, T5 p5, ref T6 p6, T7 p7,
            TargetMethod8vvvvvvrv<T0, T1, T2, T3, T4, T5, T6, T7, TResult> method)
        {
            TResult result;
            if (InvokeRequired)
            {
                var argsForInvoke = new object[] { p0, p1, p2, p3, p4, p5, p6, p7 };
                result = (TResult)this.Invoke(method, argsForInvoke);
                p2 = (T2)argsForInvoke[2];
                p3 = (T3)argsForInvoke[3];
                p4 = (T4)argsForInvoke[4];
                p5 = (T5)argsForInvoke[5];
                p6 = (T6)argsForInvoke[6];
                p7 = (T7)argsForInvoke[7];
            }
            else
                result = method(p0, p1, p2, p3, p4, p5, ref p6, p7);
            return result;
        }
        /// <summary>
        /// Sixteen arguments go into a sixteen-element array in declaration order; with value-type
        /// arguments, that means sixteen boxing allocations per marshalled call.
        /// </summary>
        public override TResult Invoke16vvvvvvvvvvvvvvvv<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, TResult>(
            T0 p0, T1 p1, T2 p2, T3 p3, T4 p4, T5 p5, T6 p6, T7 p7, T8 p8, T9 p9, T10 p10, T11 p11, T12 p12, T13 p13, T14 p14, T15 p15,
            TargetMethod16vvvvvvvvvvvvvvvv<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, TResult> method)
        {
            TResult result;
            if (InvokeRequired)
            {
                var argsForInvoke = new object[] { p0, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11, p12, p13, p14, p15 };
                result = (TResult)this.Invoke(method, argsForInvoke);
                p0 = (T0)argsForInvoke[0];
                p1 = (T1)argsForInvoke[1];
                p2 = (T2)argsForInvoke[2];
                p3 = (T3)argsForInvoke[3];
                p4 = (T4)argsForInvoke[4];
                p5 = (T5)argsForInvoke[5];
                p6 = (T6)argsForInvoke[6];
                p7 = (T7)argsForInvoke[7];
                p8 = (T8)argsForInvoke[8];
                p9 = (T9)argsForInvoke[9];
                p10 = (T10)argsForInvoke[10];
                p11 = (T11)argsForInvoke[11];
                p12 = (T12)argsForInvoke[12];
                p13 = (T13)argsForInvoke[13];
                p14 = (T14)argsForInvoke[14];
                p15 = (T15)argsForInvoke[15];
            }
            else
                result = method(p0, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11, p12, p13, p14, p15);
            return result;
        }
        /// <summary>
        /// The largest shape here, eighteen arguments, built the same way as the sixteen-argument
        /// overload with two more slots.
        /// </summary>
        public override TResult Invoke18vvvvvvvvvvvvvvvvvv<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, TResult>(
           T0 p0, T1 p1, T2 p2, T3 p3, T4 p4, T5 p5, T6 p6, T7 p7, T8 p8, T9 p9, T10 p10, T11 p11, T12 p12, T13 p13, T14 p14, T15 p15, T16 p16, T17 p17,
           TargetMethod18vvvvvvvvvvvvvvvvvv<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, TResult> method)
        {
            TResult result;
            if (InvokeRequired)
            {
                var argsForInvoke = new object[] { p0, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11, p12, p13, p14, p15, p16, p17 };
                result = (TResult)this.Invoke(method, argsForInvoke);
                p0 = (T0)argsForInvoke[0];
                p1 = (T1)argsForInvoke[1];
                p2 = (T2)argsForInvoke[2];
                p3 = (T3)argsForInvoke[3];
                p4 = (T4)argsForInvoke[4];
                p5 = (T5)argsForInvoke[5];
                p6 = (T6)argsForInvoke[6];
                p7 = (T7)argsForInvoke[7];
                p8 = (T8)argsForInvoke[8];
                p9 = (T9)argsForInvoke[9];
                p10 = (T10)argsForInvoke[10];
                p11 = (T11)argsForInvoke[11];
                p12 = (T12)argsForInvoke[12];
                p13 = (T13)argsForInvoke[13];
                p14 = (T14)argsForInvoke[14];
                p15 = (T15)argsForInvoke[15];
                p16 = (T16)argsForInvoke[16];
                p17 = (T17)argsForInvoke[17];
            }
            else
                result = method(p0, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11, p12, p13, p14, p15, p16, p17);
            return result;
        }
        /// <summary>
        /// The last five of seven parameters are by reference, so slots 2 to 6 are read back.
        /// </summary>
        public override TResult Invoke7vvrrrrr<T0, T1, T2, T3, T4, T5, T6, TResult>(T0 p0, T1 p1,
            ref T2 p2, ref T3 p3, ref T4 p4, ref T5 p5, ref T6 p6,
            TargetMethod7vvrrrrr<T0, T1, T2, T3, T4, T5, T6, TResult> method)
        {
            TResult result;
            if (InvokeRequired)
            {
                var argsForInvoke = new object[] { p0, p1, p2, p3, p4, p5, p6 };
                result = (TResult)this.Invoke(method, argsForInvoke);
                p2 = (T2)argsForInvoke[2];
                p3 = (T3)argsForInvoke[3];
                p4 = (T4)argsForInvoke[4];
                p5 = (T5)argsForInvoke[5];
                p6 = (T6)argsForInvoke[6];
            }
            else
                result = method(p0, p1, ref p2, ref p3, ref p4, ref p5, ref p6);
            return result;
        }
        /// <summary>
        /// Only the last of seven parameters is by reference in the delegate signature; direct
        /// calls pass p6 by reference.
        /// </summary>
        public override TResult Invoke7vvvvvvr<T0, T1, T2, T3, T4, T5, T6, TResult>(T0 p0, T1 p1,
            T2 p2, T3 p3, T4 p4, T5 p5, ref T6 p6,
            TargetMethod7vvvvvvr<T0, T1, T2, T3, T4, T5, T6, TResult> method)
        {
            TResult result;
            if (InvokeRequired)
            {
                var argsForInvoke = new object[] { p0, p1, p2, p3, p4, p5, p6 };
                result = (TResult)this.Invoke(method, argsForInvoke);
                p2 = (T2)argsForInvoke[2];
                p3 = (T3)argsForInvoke[3];
                p4 = (T4)argsForInvoke[4];
                p5 = (T5)argsForInvoke[5];
                p6 = (T6)argsForInvoke[6];
            }
            else
                result = method(p0, p1, p2, p3, p4, p5, ref p6);
            return result;
        }
        /// <summary>
        /// All seven parameters are by reference, so slots 0 to 6 are copied back in order.
        /// </summary>
        public override TResult Invoke7rrrrrrr<T0, T1, T2, T3, T4, T5, T6, TResult>
            (ref T0 p0, ref T1 p1, ref T2 p2, ref T3 p3, ref T4 p4, ref T5 p5, ref T6 p6,
        TargetMethod7rrrrrrr<T0, T1, T2, T3, T4, T5, T6, TResult> method)
        {
            TResult result;
            if (InvokeRequired)
            {
                var argsForInvoke = new object[] { p0, p1, p2, p3, p4, p5, p6 };
                result = (TResult)this.Invoke(method, argsForInvoke);
                p0 = (T0)argsForInvoke[0];
                p1 = (T1)argsForInvoke[1];
                p2 = (T2)argsForInvoke[2];
                p3 = (T3)argsForInvoke[3];
                p4 = (T4)argsForInvoke[4];
                p5 = (T5)argsForInvoke[5];
                p6 = (T6)argsForInvoke[6];
            }
            else
                result = method(ref p0, ref p1, ref p2, ref p3, ref p4, ref p5, ref p6);
            return result;
        }
        /// <summary>
        /// Only index 7 of nine parameters is by reference in the delegate signature; direct calls
        /// pass p7 by reference.
        /// </summary>
        public override TResult Invoke9vvvvvvvrv<T0, T1, T2, T3, T4, T5, T6, T7, T8, TResult>(T0 p0,
            T1 p1, T2 p2, T3 p3, T4 p4, T5 p5, T6 p6, ref T7 p7, T8 p8,
            TargetMethod9vvvvvvvrv<T0, T1, T2, T3, T4, T5, T6, T7, T8, TResult> method)
        {
            TResult result;
            if (InvokeRequired)
            {
                var argsForInvoke = new object[] { p0, p1, p2, p3, p4, p5, p6, p7, p8 };
                result = (TResult)this.Invoke(method, argsForInvoke);
                p2 = (T2)argsForInvoke[2];
                p3 = (T3)argsForInvoke[3];
                p4 = (T4)argsForInvoke[4];
                p5 = (T5)argsForInvoke[5];
                p6 = (T6)argsForInvoke[6];
                p7 = (T7)argsForInvoke[7];
                p8 = (T8)argsForInvoke[8];
            }
            else
                result = method(p0, p1, p2, p3, p4, p5, p6, ref p7, p8);
            return result;
        }


        /// <summary>
        /// Forwards to the synchronizing object. The returned IAsyncResult must go to EndInvoke on
        /// the same object, which Invoke below does.
        /// </summary>
        private IAsyncResult BeginInvoke(Delegate Method, object[] Args)
        {
            return this.instance.BeginInvoke(Method, Args);
        }

        /// <summary>
        /// Waits for the queued call to finish and yields its return value as object, which the
        /// typed overloads cast back to TResult.
        /// </summary>
        private object EndInvoke(IAsyncResult Result)
        {
            return this.instance.EndInvoke(Result);
        }
        /// <summary>
        /// A synchronous marshal built from the asynchronous pair: queue the delegate, then wait
        /// for it to complete. The array passed in is the same one the callers read by-reference
        /// results from afterwards.
        /// </summary>
        private object Invoke(Delegate Method, object[] Args)
        {
            IAsyncResult aresult = BeginInvoke(Method, Args);
            // Blocking here makes every overload synchronous from the caller's point of view,
            // which is what lets the overloads read the slots back right after this returns.
            return EndInvoke(aresult);
        }
    }

}
