// Stand-in for the Code Contracts binary rewriter (ccrewrite), which is not available: without it
// mscorlib's Contract.Requires<TException> fails on every call. Compiled into each API project as
// an internal type, so the calls there bind to it: a precondition throws TException when false and
// passes when true. Postconditions and assumptions stay unchecked, as in a build without
// CONTRACTS_FULL.
using System.Reflection;

namespace System.Diagnostics.Contracts
{
	internal static class Contract
	{
		public static void Requires<TException>(bool condition) where TException : Exception
		{
			Requires<TException>(condition, null);
		}

		public static void Requires<TException>(bool condition, string userMessage) where TException : Exception
		{
			if (condition) return;
			var message = userMessage ?? "Precondition failed.";
			var ctor = typeof(TException).GetConstructor(new[] { typeof(string), typeof(Exception) });
			if (ctor != null) throw (TException)ctor.Invoke(new object[] { message, null });
			throw (TException)Activator.CreateInstance(typeof(TException), message);
		}

		[Conditional("CONTRACTS_FULL")]
		public static void Ensures(bool condition) { }

		[Conditional("CONTRACTS_FULL")]
		public static void Ensures(bool condition, string userMessage) { }

		[Conditional("CONTRACTS_FULL")]
		public static void Assume(bool condition) { }

		public static T Result<T>() { return default(T); }
	}
}
