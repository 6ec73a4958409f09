/*
 * Describes a type by name, assembly name, generic arguments, array element and flags, without
 * needing the Type to be loaded. From builds one from a live Type, and FormatName renders the
 * bracketed text that TypeDataParser reads back. The simplified name and the hash are computed in
 * the constructor, and the assembly-qualified name on first use. Equality compares name, assembly,
 * the array flag and finally that qualified name.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Text;

namespace Tekla.Technology.Serialization;

[DebuggerDisplay("{DebuggerDisplay,nq}")]
public sealed class TypeData : IEquatable<TypeData> {
	private static readonly TypeData[] EmptyGenericTypeArguments = Array.Empty<TypeData>();

	/// <summary>
	/// The default converter for generic arguments is From itself, so arguments are described
	/// recursively.
	/// </summary>
	private static Func<Type, TypeData> TypeNameGetter { get; } = From;

	public TypeData (
		  string name,
		  string? assemblyName = null,
		  TypeData[]? genericTypeArguments = null,
		  TypeDataFlags flags = TypeDataFlags.None,
		  TypeData? elementType = null) {
		Name = name;
		GenericTypeArguments = genericTypeArguments ?? EmptyGenericTypeArguments;
		ElementType = elementType;
		AssemblyName = assemblyName;
		Flags = flags;
		// Both names and the hash read the properties set above, so these lines must come last.
		FullNameSimplified = FormatNameCore(true);
		LazyAssemblyQualifiedName = new Lazy<string>(() => FormatNameCore(false));
		HashCode = CalculateHashCode(this);
	}

	public string Name { get; }
	public TypeData[] GenericTypeArguments { get; }
	public TypeData? ElementType { get; }
	public string? AssemblyName { get; }
	public bool IsArray => Flags.HasFlag(TypeDataFlags.IsArray);
	public bool IsGenericType => Flags.HasFlag(TypeDataFlags.IsGenericType);
	public bool IsGenericTypeDefinition => Flags.HasFlag(TypeDataFlags.IsGenericTypeDefinition);
	public bool IsInterface => Flags.HasFlag(TypeDataFlags.IsInterface);

	/// <summary>
	/// The full type name of this type, simplified, so it can be used in diagnostics and inspectors.
	/// </summary>
	public string FullNameSimplified { get; }

	public string AssemblyQualifiedName => LazyAssemblyQualifiedName.Value;
	private Lazy<string> LazyAssemblyQualifiedName { get; }

	private TypeDataFlags Flags { get; }

	private int HashCode { get; }

	private string DebuggerDisplay => FullNameSimplified;

	public static TypeData From (Type type) {
		return From(type, TypeNameGetter);
	}

	/// <summary>
	/// typeNameGetter converts each generic argument, so callers can change how arguments are
	/// described; open generic parameters become null entries.
	/// </summary>
	public static TypeData From (Type type, Func<Type, TypeData> typeNameGetter) {
		if (type.IsGenericParameter) {
			throw new ArgumentException("Type is generic parameter: '" + type.FullName + "'");
		}

		TypeData result;
		if (type.IsArray) {
			// An array is described through its element type, so From(int[][]) is From(int)
			// wrapped by MakeArray twice.
			result = From(type.GetElementType()!, typeNameGetter).MakeArray();
		} else if (type.IsGenericType) {
			var name = type.GetGenericTypeDefinition().FullName!;
			var assemblyName = type.Assembly.GetName().FullName;
			var args = type
				.GetGenericArguments()
				.Select(item => {
					if (item.IsGenericParameter) return null;
					return typeNameGetter(item);
				})
				.ToArray();
			var flags = TypeDataFlags.IsGenericType;
			if (type.IsGenericTypeDefinition) {
				flags |= TypeDataFlags.IsGenericTypeDefinition;
			}
			if (type.IsInterface) {
				flags |= TypeDataFlags.IsInterface;
			}
			// For List<int>, Name is "System.Collections.Generic.List`1" with one argument
			// describing System.Int32; for the open List<> that argument is null.
			result = new TypeData(name, assemblyName, args!, flags);
		} else {
			var name = type.FullName!;
			var assemblyName = type.Assembly.GetName().FullName;
			result = new TypeData(name, assemblyName);
		}

		return result;
	}

	public static TypeDataFlags GetTypeFlags (
		  bool isArray = false,
		  bool isGenericType = false,
		  bool isGenericTypeDefinition = false) {
		var r = TypeDataFlags.None;
		if (isArray) {
			r |= TypeDataFlags.IsArray;
		}
		if (isGenericType) {
			r |= TypeDataFlags.IsGenericType;
		}
		if (isGenericTypeDefinition) {
			r |= TypeDataFlags.IsGenericTypeDefinition;
		}
		return r;
	}

	public override int GetHashCode () {
		return HashCode;
	}

	public override bool Equals (object? obj) {
		return Equals(obj as TypeData);
	}

	public bool Equals (TypeData? other) {
		return ReferenceEquals(this, other) || EqualsCore(other);
	}

	public override string ToString () {
		return FullNameSimplified;
	}

	/// <summary>
	/// Name gains "[]", and the unwrapped element is kept so that AppendTypeName can render the
	/// array from it.
	/// </summary>
	public TypeData MakeArray () {
		var elementType = this;
		return new TypeData(Name + "[]", AssemblyName, null, TypeDataFlags.IsArray, elementType);
	}

	public string FormatName (bool noAssembly) {
		if (noAssembly) {
			return FullNameSimplified;
		}

		return LazyAssemblyQualifiedName.Value;
	}

	/// <summary>
	/// Arguments feed the hash only for closed generics, the same case in which the names list
	/// them.
	/// </summary>
	private static int CalculateHashCode (TypeData typeData) {
		// generic arguments may be null
		var argsHash = typeData.IsGenericType && !typeData.IsGenericTypeDefinition
			? typeData.GenericTypeArguments.Aggregate(5381, (acc, item) => CombineHashCodes(acc, item?.GetHashCode() ?? 0))
			: 5381;
		return CombineHashCodes(typeData.Name.GetHashCode(), argsHash, typeData.AssemblyName?.GetHashCode() ?? 0, typeData.IsArray.GetHashCode());
	}

	/// <summary>
	/// Multiplies h1 by 33 through a shift and an add, then XORs h2, so CombineHashCodes(1, 2) is
	/// 33 ^ 2 = 35.
	/// </summary>
	private static int CombineHashCodes (int h1, int h2) {
		return ((h1 << 5) + h1) ^ h2;
	}

	private static int CombineHashCodes (int h1, int h2, int h3, int h4) {
		return CombineHashCodes(CombineHashCodes(h1, h2), CombineHashCodes(h3, h4));
	}

	private bool EqualsCore (TypeData? other) {
		// The cheap field comparisons run first; the assembly-qualified name, which includes
		// generic arguments, is compared last and forces its lazy creation on both sides.
		return other != null
				&& Name == other.Name
				&& AssemblyName == other.AssemblyName
				&& IsArray == other.IsArray
				&& AssemblyQualifiedName == other.AssemblyQualifiedName;
	}

	private string FormatNameCore (bool noAssembly) {
		var sb = new StringBuilder();
		AppendTypeName(sb, noAssembly);

		if (!noAssembly && AssemblyName != null) {
			sb.Append(", ");
			sb.Append(AssemblyName);
		}

		return sb.ToString();
	}

	private void AppendTypeName (StringBuilder sb, bool noAssembly) {
		if (IsArray) {
			ElementType!.AppendTypeName(sb, noAssembly);
			sb.Append("[]");
		} else {
			AppendRegularTypeName(sb, noAssembly);
		}
	}

	private void AppendRegularTypeName (StringBuilder sb, bool noAssembly) {
		sb.Append(Name);
		// Closed generics append each argument in its own brackets, for example
		// Name`1[[System.Int32]] without assemblies, or Name`1[[System.Int32, A]], B with them.
		if (IsGenericType && !IsGenericTypeDefinition) {
			sb.Append('[');
			for (int i = 0; i < GenericTypeArguments.Length; i++) {
				if (i > 0) {
					sb.Append(',');
				}

				sb.Append('[');
				sb.Append(GenericTypeArguments[i].FormatName(noAssembly));
				sb.Append(']');
			}

			sb.Append(']');
		}

		if (IsArray) {
			sb.Append("[]");
		}
	}
}
