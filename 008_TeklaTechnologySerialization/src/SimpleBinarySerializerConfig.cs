/*
 * Holds the serializer options in a struct passed by value, whose default has every flag false and
 * every reference null. GetCombinedDefaultAndKnownTypes merges the built-in type list with
 * caller-supplied types, keeping first occurrences in order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Tekla.Technology.Serialization {
	public struct SimpleBinarySerializerConfig {
		internal static IEnumerable<Type> DefaultTypes = new[] {
			typeof(bool),
			typeof(char),
			typeof(byte),
			typeof(short),
			typeof(int),
			typeof(float),
			typeof(double),
			typeof(long),
			typeof(sbyte),
			typeof(ushort),
			typeof(uint),
			typeof(ulong),
			typeof(decimal),
			typeof(string),
			typeof(nint),
			typeof(nuint),
			typeof(Guid),
		};

		public bool NoDefaultTypes { get; set; }
		public bool NoReferenceTracking { get; set; }

		public IEnumerable<Type>? KnownTypes { get; set; }

		public bool LeaveStreamOpen { get; set; }

		public Tekla.Technology.Serialization.TypeResolvers.ITypeResolver? TypeResolver { get; set; }

		public IMarshalByRefObjectFormatter? MarshalByRefObjectFormatter { get; set; }

		/// <summary>
		/// With KnownTypes null, the defaults are returned as they are; otherwise duplicates are
		/// dropped, so KnownTypes [int, X] yields the defaults followed only by X, since int is
		/// already listed.
		/// </summary>
		internal IEnumerable<Type> GetCombinedDefaultAndKnownTypes () {
			var types = NoDefaultTypes ? Enumerable.Empty<Type>() : DefaultTypes;
			if (KnownTypes != null) {
				types = types.Concat(KnownTypes);
				types = OrderPreservingDistinct(types);
			}
			return types;
		}

		/// <summary>
		/// Lazily yields each item the first time it is seen and skips later repeats.
		/// </summary>
		private static IEnumerable<T> OrderPreservingDistinct<T> (IEnumerable<T> items) {
			var hashSet = new HashSet<T>();
			foreach (var item in items) {
				if (hashSet.Add(item)) {
					yield return item;
				}
			}
		}
	}
}
