/*
 * Declares the abstract contract through which calls to target methods are routed. Each nested
 * delegate type describes one target-method shape by parameter count and by which parameters are
 * passed by reference. Each abstract Invoke method takes the same arguments in the same order,
 * followed by a delegate of the matching shape, and returns that delegate's TResult. A derived
 * class supplies the Invoke bodies, so it decides what surrounds or replaces the call to the
 * delegate. Callers choose the overload whose suffix matches their target, and type inference
 * fills in the generic arguments.
 */
using GarlaDor.Datatype;
using System.Runtime.InteropServices;

namespace GarlaDor.Internal
{
	/// <summary>
	/// Base class for communication with GarlaDor.
	/// </summary>
	[ComVisible(false)]
	public abstract class WrapperFunctionalityBase
	{
		/// <summary>
		/// In the delegate and Invoke names, the digit is the parameter count and each following
		/// letter gives one parameter in position order: r for ref, v for by value. These custom
		/// delegates are needed because the System.Func family cannot declare ref parameters. This
		/// zero-argument shape has no letters.
		/// </summary>
		[ComVisible(false)]
		public delegate TResult TargetMethod0<TResult>();

		/// <summary>
		/// A single ref parameter, so the target can write back into the caller's variable.
		/// </summary>
		[ComVisible(false)]
		public delegate TResult TargetMethod1r<T0, TResult>(ref T0 p0);

		/// <summary>
		/// A single by-value parameter; this is the same shape as Func&lt;T0, TResult&gt;, but it
		/// is kept in the family so every Invoke overload takes a TargetMethod delegate.
		/// </summary>
		[ComVisible(false)]
		public delegate TResult TargetMethod1v<T0, TResult>(T0 p0);

		/// <summary>
		/// Letter order matches parameter order, so 2rr means both parameters are ref, and 2rv and
		/// 2vr differ only in which position is ref.
		/// </summary>
		[ComVisible(false)]
		public delegate TResult TargetMethod2rr<T0, T1, TResult>(ref T0 p0, ref T1 p1);

		[ComVisible(false)]
		public delegate TResult TargetMethod2rv<T0, T1, TResult>(ref T0 p0, T1 p1);

		[ComVisible(false)]
		public delegate TResult TargetMethod2vr<T0, T1, TResult>(T0 p0, ref T1 p1);

		[ComVisible(false)]
		public delegate TResult TargetMethod2vv<T0, T1, TResult>(T0 p0, T1 p1);

		[ComVisible(false)]
		public delegate TResult TargetMethod3rrr<T0, T1, T2, TResult>(ref T0 p0, ref T1 p1, ref T2 p2);

		[ComVisible(false)]
		public delegate TResult TargetMethod3rrv<T0, T1, T2, TResult>(ref T0 p0, ref T1 p1, T2 p2);

		[ComVisible(false)]
		public delegate TResult TargetMethod3rvv<T0, T1, T2, TResult>(ref T0 p0, T1 p1, T2 p2);

		/// <summary>
		/// The last parameter is spelled P2 here, which is only its name and changes nothing for
		/// callers, who pass arguments by position.
		/// </summary>
		[ComVisible(false)]
		public delegate TResult TargetMethod3vrr<T0, T1, T2, TResult>(T0 p0, ref T1 p1, ref T2 P2);

		[ComVisible(false)]
		public delegate TResult TargetMethod3vvr<T0, T1, T2, TResult>(T0 p0, T1 p1, ref T2 P2);

		[ComVisible(false)]
		public delegate TResult TargetMethod3vvv<T0, T1, T2, TResult>(T0 p0, T1 p1, T2 p2);

		/// <summary>
		/// Shapes are only declared for the ref/value combinations listed here; a target with any
		/// other pattern, for example 4rvrv, has no matching delegate in this class.
		/// </summary>
		[ComVisible(false)]
		public delegate TResult TargetMethod4rrrr<T0, T1, T2, T3, TResult>(ref T0 p0, ref T1 p1, ref T2 p2, ref T3 p3);

		[ComVisible(false)]
		public delegate TResult TargetMethod4rrrv<T0, T1, T2, T3, TResult>(ref T0 p0, ref T1 p1, ref T2 p2, T3 p3);

		[ComVisible(false)]
		public delegate TResult TargetMethod4rrvv<T0, T1, T2, T3, TResult>(ref T0 p0, ref T1 p1, T2 p2, T3 p3);

		[ComVisible(false)]
		public delegate TResult TargetMethod4vvrr<T0, T1, T2, T3, TResult>(T0 p0, T1 p1, ref T2 p2, ref T3 p3);

		[ComVisible(false)]
		public delegate TResult TargetMethod4vvvr<T0, T1, T2, T3, TResult>(T0 p0, T1 p1, T2 p2, ref T3 p3);

		[ComVisible(false)]
		public delegate TResult TargetMethod4vvvv<T0, T1, T2, T3, TResult>(T0 p0, T1 p1, T2 p2, T3 p3);

		[ComVisible(false)]
		public delegate TResult TargetMethod5rrrrr<T0, T1, T2, T3, T4, TResult>(ref T0 p0, ref T1 p1, ref T2 p2, ref T3 p3, ref T4 p4);

		[ComVisible(false)]
		public delegate TResult TargetMethod5rrvvv<T0, T1, T2, T3, T4, TResult>(ref T0 p0, ref T1 p1, T2 p2, T3 p3, T4 p4);

		[ComVisible(false)]
		public delegate TResult TargetMethod5rvvvv<T0, T1, T2, T3, T4, TResult>(ref T0 p0, T1 p1, T2 p2, T3 p3, T4 p4);

		/// <summary>
		/// The in and out annotations make this delegate variant only in T0, T1 and TResult. The
		/// ref parameters T2 to T4 must stay invariant, because a ref slot is both read and
		/// written. Variance only applies when those type arguments are reference types.
		/// </summary>
		[ComVisible(false)]
		public delegate TResult TargetMethod5vvrrr<in T0, in T1, T2, T3, T4, out TResult>(T0 p0, T1 p1, ref T2 p2, ref T3 p3, ref T4 p4);

		[ComVisible(false)]
		public delegate TResult TargetMethod5vvrrv<T0, T1, T2, T3, T4, TResult>(T0 p0, T1 p1, ref T2 p2, ref T3 p3, T4 p4);

		[ComVisible(false)]
		public delegate TResult TargetMethod5vvvrr<T0, T1, T2, T3, T4, TResult>(T0 p0, T1 p1, T2 p2, ref T3 p3, ref T4 p4);

		[ComVisible(false)]
		public delegate TResult TargetMethod5vvvvv<T0, T1, T2, T3, T4, TResult>(T0 p0, T1 p1, T2 p2, T3 p3, T4 p4);

		[ComVisible(false)]
		public delegate TResult TargetMethod6rrrrrr<T0, T1, T2, T3, T4, T5, TResult>(ref T0 p0, ref T1 p1, ref T2 p2, ref T3 p3, ref T4 p4, ref T5 p5);
		/// <summary>
		/// Only the by-value T5 and the result can be variant here, for the same reason as above:
		/// the five ref parameters are invariant.
		/// </summary>
		[ComVisible(false)]
		public delegate TResult TargetMethod6rrrrrv<T0, T1, T2, T3, T4, in T5, out TResult>(ref T0 p0, ref T1 p1, ref T2 p2, ref T3 p3, ref T4 p4, T5 p5);

		[ComVisible(false)]
		public delegate TResult TargetMethod6vrrrrr<T0, T1, T2, T3, T4, T5, TResult>(T0 p0, ref T1 p1, ref T2 p2, ref T3 p3, ref T4 p4, ref T5 p5);

		[ComVisible(false)]
		public delegate TResult TargetMethod6vvrrrr<T0, T1, T2, T3, T4, T5, TResult>(T0 p0, T1 p1, ref T2 p2, ref T3 p3, ref T4 p4, ref T5 p5);

		[ComVisible(false)]
		public delegate TResult TargetMethod6vvrrvv<T0, T1, T2, T3, T4, T5, TResult>(T0 p0, T1 p1, ref T2 p2, ref T3 p3, T4 p4, T5 p5);

		[ComVisible(false)]
		public delegate TResult TargetMethod6vvvrrr<T0, T1, T2, T3, T4, T5, TResult>(T0 p0, T1 p1, T2 p2, ref T3 p3, ref T4 p4, ref T5 p5);

		[ComVisible(false)]
		public delegate TResult TargetMethod6vvvvvr<T0, T1, T2, T3, T4, T5, TResult>(T0 p0, T1 p1, T2 p2, T3 p3, T4 p4, ref T5 p5);

		[ComVisible(false)]
		public delegate TResult TargetMethod6vvvvvv<T0, T1, T2, T3, T4, T5, TResult>(T0 p0, T1 p1, T2 p2, T3 p3, T4 p4, T5 p5);

		[ComVisible(false)]
		public delegate TResult TargetMethod7rrrrrrr<T0, T1, T2, T3, T4, T5, T6, TResult>(ref T0 p0, ref T1 p1, ref T2 p2, ref T3 p3, ref T4 p4, ref T5 p5, ref T6 p6);

		[ComVisible(false)]
		public delegate TResult TargetMethod7vrrrrrr<T0, T1, T2, T3, T4, T5, T6, TResult>(T0 p0, ref T1 p1, ref T2 p2, ref T3 p3, ref T4 p4, ref T5 p5, ref T6 p6);

		[ComVisible(false)]
		public delegate TResult TargetMethod7vvrrrrr<T0, T1, T2, T3, T4, T5, T6, TResult>(T0 p0, T1 p1, ref T2 p2, ref T3 p3, ref T4 p4, ref T5 p5, ref T6 p6);

		[ComVisible(false)]
		public delegate TResult TargetMethod7vvrrvvv<T0, T1, T2, T3, T4, T5, T6, TResult>(T0 p0, T1 p1, ref T2 p2, ref T3 p3, T4 p4, T5 p5, T6 p6);

		[ComVisible(false)]
		public delegate TResult TargetMethod7vvvvvvr<T0, T1, T2, T3, T4, T5, T6, TResult>(T0 p0, T1 p1, T2 p2, T3 p3, T4 p4, T5 p5, ref T6 p6);

		/// <summary>
		/// In 8vvvvvvrv only the seventh parameter, p6, is ref; the name spells the parameters out
		/// one letter per slot.
		/// </summary>
		[ComVisible(false)]
		public delegate TResult TargetMethod8vvvvvvrv<T0, T1, T2, T3, T4, T5, T6, T7, TResult>(T0 p0, T1 p1, T2 p2, T3 p3, T4 p4, T5 p5, ref T6 p6, T7 p7);

		[ComVisible(false)]
		public delegate TResult TargetMethod8vvvvvvvv<T0, T1, T2, T3, T4, T5, T6, T7, TResult>(T0 p0, T1 p1, T2 p2, T3 p3, T4 p4, T5 p5, T6 p6, T7 p7);

		[ComVisible(false)]
		public delegate TResult TargetMethod9rrrrrrrrr<T0, T1, T2, T3, T4, T5, T6, T7, T8, TResult>(ref T0 p0, ref T1 p1, ref T2 p2, ref T3 p3, ref T4 p4, ref T5 p5, ref T6 p6, ref T7 p7, ref T8 p8);

		[ComVisible(false)]
		public delegate TResult TargetMethod9vvvvvvvrv<T0, T1, T2, T3, T4, T5, T6, T7, T8, TResult>(T0 p0, T1 p1, T2 p2, T3 p3, T4 p4, T5 p5, T6 p6, ref T7 p7, T8 p8);

		/// <summary>
		/// Sixteen by-value parameters is the largest count that Func also covers; it is declared
		/// here to keep the TargetMethod naming uniform.
		/// </summary>
		[ComVisible(false)]
		public delegate TResult TargetMethod16vvvvvvvvvvvvvvvv<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, TResult>(
			T0 p0,
			T1 p1,
			T2 p2,
			T3 p3,
			T4 p4,
			T5 p5,
			T6 p6,
			T7 p7,
			T8 p8,
			T9 p9,
			T10 p10,
			T11 p11,
			T12 p12,
			T13 p13,
			T14 p14,
			T15 p15);

		/// <summary>
		/// Eighteen parameters is more than any System.Func overload accepts, so this shape needs
		/// its own delegate type.
		/// </summary>
		[ComVisible(false)]
		public delegate TResult TargetMethod18vvvvvvvvvvvvvvvvvv<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, TResult>(
			T0 p0,
			T1 p1,
			T2 p2,
			T3 p3,
			T4 p4,
			T5 p5,
			T6 p6,
			T7 p7,
			T8 p8,
			T9 p9,
			T10 p10,
			T11 p11,
			T12 p12,
			T13 p13,
			T14 p14,
			T15 p15,
			T16 p16,
			T17 p17);


		/// <summary>
		/// Each abstract Invoke receives the target's arguments first and the delegate last, and
		/// returns TResult. Marking these members ComVisible(false) keeps them out of the
		/// COM-visible surface, in line with the class attribute.
		/// </summary>
		[ComVisible(false)]
		public abstract TResult Invoke0<TResult>(TargetMethod0<TResult> method);

		/// <summary>
		/// The argument is taken by ref so an implementation can pass the caller's own variable on
		/// to the delegate with ref. Writes made by the target are then visible to the caller after
		/// Invoke returns.
		/// </summary>
		[ComVisible(false)]
		public abstract TResult Invoke1r<T0, TResult>(ref T0 p0, TargetMethod1r<T0, TResult> method);

		/// <summary>
		/// Example: for a target int F(string s), a caller writes Invoke1v(s, F). The compiler
		/// infers T0 = string and TResult = int from the argument and the method group.
		/// </summary>
		[ComVisible(false)]
		public abstract TResult Invoke1v<T0, TResult>(T0 p0, TargetMethod1v<T0, TResult> method);

		/// <summary>
		/// With Invoke2rr(ref a, ref b, m), both a and b are passed by reference, so both can be
		/// changed by the target through an implementation that forwards them by ref.
		/// </summary>
		[ComVisible(false)]
		public abstract TResult Invoke2rr<T0, T1, TResult>(ref T0 p0, ref T1 p1, TargetMethod2rr<T0, T1, TResult> method);

		/// <summary>
		/// The Invoke overloads are not declared in the same order as the delegates; to find the
		/// one that pairs with a delegate, match on the suffix rather than on position.
		/// </summary>
		[ComVisible(false)]
		public abstract TResult Invoke3vvv<T0, T1, T2, TResult>(T0 p0, T1 p1, T2 p2, TargetMethod3vvv<T0, T1, T2, TResult> method);

		[ComVisible(false)]
		public abstract TResult Invoke3rrv<T0, T1, T2, TResult>(ref T0 p0, ref T1 p1, T2 p2, TargetMethod3rrv<T0, T1, T2, TResult> method);

		[ComVisible(false)]
		public abstract TResult Invoke4rrvv<T0, T1, T2, T3, TResult>(ref T0 p0, ref T1 p1, T2 p2, T3 p3, TargetMethod4rrvv<T0, T1, T2, T3, TResult> method);

		[ComVisible(false)]
		public abstract TResult Invoke3rrr<T0, T1, T2, TResult>(ref T0 p0, ref T1 p1, ref T2 p2, TargetMethod3rrr<T0, T1, T2, TResult> method);

		[ComVisible(false)]
		public abstract TResult Invoke2rv<T0, T1, TResult>(ref T0 p0, T1 p1, TargetMethod2rv<T0, T1, TResult> method);

		/// <summary>
		/// Example: for a target bool G(int id, ref string text), a caller writes Invoke2vr(id, ref
		/// text, G), giving T0 = int, T1 = string and TResult = bool. After the call, text holds
		/// whatever the target left in it.
		/// </summary>
		[ComVisible(false)]
		public abstract TResult Invoke2vr<T0, T1, TResult>(T0 p0, ref T1 p1, TargetMethod2vr<T0, T1, TResult> method);

		[ComVisible(false)]
		public abstract TResult Invoke3rvv<T0, T1, T2, TResult>(ref T0 p0, T1 p1, T2 p2, TargetMethod3rvv<T0, T1, T2, TResult> method);

		[ComVisible(false)]
		public abstract TResult Invoke3vvr<T0, T1, T2, TResult>(T0 p0, T1 p1, ref T2 p2, TargetMethod3vvr<T0, T1, T2, TResult> method);

		[ComVisible(false)]
		public abstract TResult Invoke3vrr<T0, T1, T2, TResult>(T0 p0, ref T1 p1, ref T2 p2, TargetMethod3vrr<T0, T1, T2, TResult> method);

		[ComVisible(false)]
		public abstract TResult Invoke2vv<T0, T1, TResult>(T0 p0, T1 p1, TargetMethod2vv<T0, T1, TResult> method);

		[ComVisible(false)]
		public abstract TResult Invoke4rrrr<T0, T1, T2, T3, TResult>(ref T0 p0, ref T1 p1, ref T2 p2, ref T3 p3, TargetMethod4rrrr<T0, T1, T2, T3, TResult> method);

		[ComVisible(false)]
		public abstract TResult Invoke4rrrv<T0, T1, T2, T3, TResult>(ref T0 p0, ref T1 p1, ref T2 p2, T3 p3, TargetMethod4rrrv<T0, T1, T2, T3, TResult> method);

		[ComVisible(false)]
		public abstract TResult Invoke4vvrr<T0, T1, T2, T3, TResult>(T0 p0, T1 p1, ref T2 p2, ref T3 p3, TargetMethod4vvrr<T0, T1, T2, T3, TResult> method);

		[ComVisible(false)]
		public abstract TResult Invoke4vvvv<T0, T1, T2, T3, TResult>(T0 p0, T1 p1, T2 p2, T3 p3, TargetMethod4vvvv<T0, T1, T2, T3, TResult> method);

		[ComVisible(false)]
		public abstract TResult Invoke4vvvr<T0, T1, T2, T3, TResult>(T0 p0, T1 p1, T2 p2, ref T3 p3, TargetMethod4vvvr<T0, T1, T2, T3, TResult> method);

		/// <summary>
		/// Five ref arguments: every one of them is a caller variable that may be changed when a
		/// derived implementation runs the delegate with ref forwarding.
		/// </summary>
		[ComVisible(false)]
		public abstract TResult Invoke5rrrrr<T0, T1, T2, T3, T4, TResult>(ref T0 p0, ref T1 p1, ref T2 p2, ref T3 p3, ref T4 p4, TargetMethod5rrrrr<T0, T1, T2, T3, T4, TResult> method);

		[ComVisible(false)]
		public abstract TResult Invoke5rvvvv<T0, T1, T2, T3, T4, TResult>(ref T0 p0, T1 p1, T2 p2, T3 p3, T4 p4, TargetMethod5rvvvv<T0, T1, T2, T3, T4, TResult> method);

		[ComVisible(false)]
		public abstract TResult Invoke5rrvvv<T0, T1, T2, T3, T4, TResult>(ref T0 p0, ref T1 p1, T2 p2, T3 p3, T4 p4, TargetMethod5rrvvv<T0, T1, T2, T3, T4, TResult> method);

		[ComVisible(false)]
		public abstract TResult Invoke5vvvrr<T0, T1, T2, T3, T4, TResult>(T0 p0, T1 p1, T2 p2, ref T3 p3, ref T4 p4, TargetMethod5vvvrr<T0, T1, T2, T3, T4, TResult> method);

		[ComVisible(false)]
		public abstract TResult Invoke5vvrrv<T0, T1, T2, T3, T4, TResult>(T0 p0, T1 p1, ref T2 p2, ref T3 p3, T4 p4, TargetMethod5vvrrv<T0, T1, T2, T3, T4, TResult> method);

		[ComVisible(false)]
		public abstract TResult Invoke5vvrrr<T0, T1, T2, T3, T4, TResult>(T0 p0, T1 p1, ref T2 p2, ref T3 p3, ref T4 p4, TargetMethod5vvrrr<T0, T1, T2, T3, T4, TResult> method);

		[ComVisible(false)]
		public abstract TResult Invoke5vvvvv<T0, T1, T2, T3, T4, TResult>(T0 p0, T1 p1, T2 p2, T3 p3, T4 p4, TargetMethod5vvvvv<T0, T1, T2, T3, T4, TResult> method);

		/// <summary>
		/// The v and r letters must match the target exactly, because C# does not let a by-value
		/// argument bind to a ref parameter or the reverse.
		/// </summary>
		[ComVisible(false)]
		public abstract TResult Invoke6vvvrrr<T0, T1, T2, T3, T4, T5, TResult>(T0 p0, T1 p1, T2 p2, ref T3 p3, ref T4 p4, ref T5 p5, TargetMethod6vvvrrr<T0, T1, T2, T3, T4, T5, TResult> method);

		[ComVisible(false)]
		public abstract TResult Invoke6vvrrrr<T0, T1, T2, T3, T4, T5, TResult>(T0 p0, T1 p1, ref T2 p2, ref T3 p3, ref T4 p4, ref T5 p5, TargetMethod6vvrrrr<T0, T1, T2, T3, T4, T5, TResult> method);

		[ComVisible(false)]
		public abstract TResult Invoke6vrrrrr<T0, T1, T2, T3, T4, T5, TResult>(T0 p0, ref T1 p1, ref T2 p2, ref T3 p3, ref T4 p4, ref T5 p5, TargetMethod6vrrrrr<T0, T1, T2, T3, T4, T5, TResult> method);

		[ComVisible(false)]
		public abstract TResult Invoke6vvrrvv<T0, T1, T2, T3, T4, T5, TResult>(T0 p0, T1 p1, ref T2 p2, ref T3 p3, T4 p4, T5 p5, TargetMethod6vvrrvv<T0, T1, T2, T3, T4, T5, TResult> method);

		[ComVisible(false)]
		public abstract TResult Invoke6rrrrrr<T0, T1, T2, T3, T4, T5, TResult>(ref T0 p0, ref T1 p1, ref T2 p2, ref T3 p3, ref T4 p4, ref T5 p5, TargetMethod6rrrrrr<T0, T1, T2, T3, T4, T5, TResult> method);

		[ComVisible(false)]
		public abstract TResult Invoke6vvvvvv<T0, T1, T2, T3, T4, T5, TResult>(T0 p0, T1 p1, T2 p2, T3 p3, T4 p4, T5 p5, TargetMethod6vvvvvv<T0, T1, T2, T3, T4, T5, TResult> method);

		[ComVisible(false)]
		public abstract TResult Invoke6vvvvvr<T0, T1, T2, T3, T4, T5, TResult>(T0 p0, T1 p1, T2 p2, T3 p3, T4 p4, ref T5 p5, TargetMethod6vvvvvr<T0, T1, T2, T3, T4, T5, TResult> method);

		/// <summary>
		/// Only p2 and p3 are ref here; p4 to p6 go by value, so changes to them inside the target
		/// never reach the caller.
		/// </summary>
		[ComVisible(false)]
		public abstract TResult Invoke7vvrrvvv<T0, T1, T2, T3, T4, T5, T6, TResult>(T0 p0, T1 p1, ref T2 p2, ref T3 p3, T4 p4, T5 p5, T6 p6, TargetMethod7vvrrvvv<T0, T1, T2, T3, T4, T5, T6, TResult> method);

		[ComVisible(false)]
		public abstract TResult Invoke7vrrrrrr<T0, T1, T2, T3, T4, T5, T6, TResult>(T0 p0, ref T1 p1, ref T2 p2, ref T3 p3, ref T4 p4, ref T5 p5, ref T6 p6, TargetMethod7vrrrrrr<T0, T1, T2, T3, T4, T5, T6, TResult> method);

		/// <summary>
		/// Eight by-value arguments followed by the delegate; TResult comes only from the
		/// delegate's return type.
		/// </summary>
		[ComVisible(false)]
		public abstract TResult Invoke8vvvvvvvv<T0, T1, T2, T3, T4, T5, T6, T7, TResult>(T0 p0, T1 p1, T2 p2, T3 p3, T4 p4, T5 p5, T6 p6, T7 p7, TargetMethod8vvvvvvvv<T0, T1, T2, T3, T4, T5, T6, T7, TResult> method);


		/// <summary>
		/// The delegate is still the last argument, after all sixteen values, so overload
		/// resolution depends on its suffix-matched delegate type.
		/// </summary>
		[ComVisible(false)]
		public abstract TResult Invoke16vvvvvvvvvvvvvvvv<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, TResult>(
			T0 p0,
			T1 p1,
			T2 p2,
			T3 p3,
			T4 p4,
			T5 p5,
			T6 p6,
			T7 p7,
			T8 p8,
			T9 p9,
			T10 p10,
			T11 p11,
			T12 p12,
			T13 p13,
			T14 p14,
			T15 p15,
			TargetMethod16vvvvvvvvvvvvvvvv<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, TResult> method);

		/// <summary>
		/// This is the widest shape in the class. Its delegate type has no Func equivalent, so
		/// targets with eighteen parameters can only be routed through this overload.
		/// </summary>
		[ComVisible(false)]
		public abstract TResult Invoke18vvvvvvvvvvvvvvvvvv<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, TResult>(
			T0 p0,
			T1 p1,
			T2 p2,
			T3 p3,
			T4 p4,
			T5 p5,
			T6 p6,
			T7 p7,
			T8 p8,
			T9 p9,
			T10 p10,
			T11 p11,
			T12 p12,
			T13 p13,
			T14 p14,
			T15 p15,
			T16 p16,
			T17 p17,
			TargetMethod18vvvvvvvvvvvvvvvvvv<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, TResult> method);
		/// <summary>
		/// Here the by-value p5 comes after five ref arguments; this pairs with the variant
		/// delegate TargetMethod6rrrrrv.
		/// </summary>
		[ComVisible(false)]
		public abstract TResult Invoke6rrrrrv<T0, T1, T2, T3, T4, T5, TResult>(
			ref T0 p0,
			ref T1 p1,
			ref T2 p2,
			ref T3 p3,
			ref T4 p4,
			T5 p5,
			TargetMethod6rrrrrv<T0, T1, T2, T3, T4, T5, TResult> method);

		/// <summary>
		/// Only the final argument, p6, is ref, so it is the only one of the seven through which
		/// the target can hand a value back besides TResult.
		/// </summary>
		[ComVisible(false)]
		public abstract TResult Invoke7vvvvvvr<T0, T1, T2, T3, T4, T5, T6, TResult>(
			T0 p0,
			T1 p1,
			T2 p2,
			T3 p3,
			T4 p4,
			T5 p5,
			ref T6 p6,
			TargetMethod7vvvvvvr<T0, T1, T2, T3, T4, T5, T6, TResult> method);

		/// <summary>
		/// p7 is the lone ref argument and sits between by-value p6 and p8. Callers must write ref
		/// at exactly that position.
		/// </summary>
		[ComVisible(false)]
		public abstract TResult Invoke9vvvvvvvrv<T0, T1, T2, T3, T4, T5, T6, T7, T8, TResult>(
			T0 p0,
			T1 p1,
			T2 p2,
			T3 p3,
			T4 p4,
			T5 p5,
			T6 p6,
			ref T7 p7,
			T8 p8,
			TargetMethod9vvvvvvvrv<T0, T1, T2, T3, T4, T5, T6, T7, T8, TResult> method);

		/// <summary>
		/// This pairs with TargetMethod8vvvvvvrv, where the ref slot is p6, one place earlier than
		/// in the nine-argument shape above.
		/// </summary>
		[ComVisible(false)]
		public abstract TResult Invoke8vvvvvvrv<T0, T1, T2, T3, T4, T5, T6, T7, TResult>(
			T0 p0,
			T1 p1,
			T2 p2,
			T3 p3,
			T4 p4,
			T5 p5,
			ref T6 p6,
			T7 p7,
			TargetMethod8vvvvvvrv<T0, T1, T2, T3, T4, T5, T6, T7, TResult> method);

		/// <summary>
		/// All nine arguments are ref, so each must be a variable or another assignable location,
		/// not a literal or a computed expression.
		/// </summary>
		[ComVisible(false)]
		public abstract TResult Invoke9rrrrrrrrr<T0, T1, T2, T3, T4, T5, T6, T7, T8, TResult>(
			ref T0 p0,
			ref T1 p1,
			ref T2 p2,
			ref T3 p3,
			ref T4 p4,
			ref T5 p5,
			ref T6 p6,
			ref T7 p7,
			ref T8 p8,
			TargetMethod9rrrrrrrrr<T0, T1, T2, T3, T4, T5, T6, T7, T8, TResult> method);

		/// <summary>
		/// The first two arguments go by value and the remaining five by ref, matching
		/// TargetMethod7vvrrrrr.
		/// </summary>
		[ComVisible(false)]
		public abstract TResult Invoke7vvrrrrr<T0, T1, T2, T3, T4, T5, T6, TResult>(
			T0 p0,
			T1 p1,
			ref T2 p2,
			ref T3 p3,
			ref T4 p4,
			ref T5 p5,
			ref T6 p6,
			TargetMethod7vvrrrrr<T0, T1, T2, T3, T4, T5, T6, TResult> method);

		/// <summary>
		/// The last abstract member: a derived class must override every abstract Invoke declared
		/// above before it can be instantiated.
		/// </summary>
		[ComVisible(false)]
		public abstract TResult Invoke7rrrrrrr<T0, T1, T2, T3, T4, T5, T6, TResult>(
			ref T0 p0,
			ref T1 p1,
			ref T2 p2,
			ref T3 p3,
			ref T4 p4,
			ref T5 p5,
			ref T6 p6,
			TargetMethod7rrrrrrr<T0, T1, T2, T3, T4, T5, T6, TResult> method);
	}
}
