/*
 * Parses the bracketed type-name text written by TypeData.FormatName back into a TypeData by
 * recursive descent, with one shared index moving through the string. A name may be followed by a
 * generic argument list, array suffixes and an assembly name. Malformed text raises
 * InvalidOperationException with the failing index.
 */
using System;
using System.Collections.Generic;

namespace Tekla.Technology.Serialization;

public static class TypeDataParser {
	public static TypeData Parse (string str) {
		var index = 0;
		return Parse(str, ref index);
	}

	/// <summary>
	/// For "N`1[[System.Int32, A]], B", the name stops at '[' as the generic "N`1". The argument
	/// list then parses System.Int32 with assembly A and stops at its ']'. No array suffix follows,
	/// so B becomes the outer assembly name.
	/// </summary>
	private static TypeData Parse (string str, ref int index) {
		TypeData[]? typeArgs = null;

		var rank = 0;

		var name = ParseSimpleTypeName(str, ref index, out var isGeneric);

		// has type arguments and didn't reach the end of the string?
		var isGenericDef = isGeneric;
		// A '[' right after a generic name, with more text following, starts the argument list and
		// makes the type closed; a backtick name without a list stays a definition.
		if (isGeneric && str.Length > index + 1 && str[index] == '[') {
			isGenericDef = false;
			typeArgs = ParseTypeArgumentList(str, ref index);
		}

		// parse type arrays -- e.g. [], [,], [,,], etc..
		while (index < str.Length && str[index] == '[') {
			index++;
			if (str[index] != ']') {
				ThrowParseError(str, index, $"unexpected char '{str[index]}' (expected ']\')");
			}
			index++;
			rank++;
		}

		var assemblyName = ParseAssemblyName(str, ref index);
		var flags = TypeData.GetTypeFlags(isGenericType: isGeneric, isGenericTypeDefinition: isGenericDef);
		var typeInfo = new TypeData(name, assemblyName, typeArgs, flags);
		// Array levels wrap the finished base type, one MakeArray for each empty "[]" pair.
		for (int i = 0; i < rank; i++) {
			typeInfo = typeInfo.MakeArray();
		}
		return typeInfo;
	}

	/// <summary>
	/// Returns null at the end of the text; otherwise skips ", " and reads up to the next ']' or
	/// the end, so inside an argument list the name stops at that argument's closing bracket.
	/// </summary>
	private static string? ParseAssemblyName (string str, ref int index) {
		if (index >= str.Length) return null;
		if (str[index] == ',') index++;
		if (str[index] == ' ') index++;
		var startIndex = index;
		while (index < str.Length && str[index] != ']') {
			index++;
		}
		return str.Substring(startIndex, index - startIndex);
	}

	private static string ParseSimpleTypeName (string str, ref int index, out bool isGeneric) {
		isGeneric = false;
		var startIndex = index;
		while (index < str.Length) {
			var ch = str[index];
			if (ch == ',' || ch == '[') {
				break;
			}
			if (ch == '`') {
				isGeneric = true;
			}
			index++;
		}
		return str.Substring(startIndex, index - startIndex);
	}

	private static TypeData[] ParseTypeArgumentList (string str, ref int index) {
		if (str[index] != '[') {
			ThrowParseError(str, index, $"unexpected char '{str[index]}' (expected '[')");
		}
		index++;

		var list = new List<TypeData>();
		do {
			if (str[index] != '[') {
				ThrowParseError(str, index, $"unexpected char '{str[index]}' (expected '[')");
			}
			index++;
			list.Add(Parse(str, ref index));

			if (str[index] != ']') {
				ThrowParseError(str, index, $"unexpected char '{str[index]}' (expected ']')");
			}
			index++;
		} while (str[index] == ',' && ++index < str.Length);

		if (str[index] != ']') {
			ThrowParseError(str, index, $"unexpected char '{str[index]}' (expected ']')");
		}
		index++;

		return list.ToArray();
	}

	private static void ThrowParseError (string str, int index, string reason) {
		throw new InvalidOperationException($"Parse error at index {index} because of {reason}: '{str}'");
	}
}
