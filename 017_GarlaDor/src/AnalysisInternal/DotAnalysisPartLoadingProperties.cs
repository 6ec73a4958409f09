/*
 * Converts a part's load-generation settings to and from a sequential interop struct. Besides
 * three flags stored as 1 or 0 and an 80-character part-name string, it flattens the
 * identifier-to-factor pairs into two parallel 99-slot arrays, one of keys and one of values, each
 * with its own count. FromStruct rebuilds the pairs by index.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using GarlaDor.Internal;
using GarlaDor.Analysis;

namespace GarlaDor.AnalysisInternal
{
	[GuidAttribute("09A246B6-204B-4B8F-9BF1-944077378C26")]
   [StructLayout(LayoutKind.Sequential)]
	[Serializable]
	public struct DotAnalysisPartLoadingProperties
	{
      	private Int32 _LoadGenerationSelfWeight;
      	/// <summary>
      	/// ToStruct sets both counts to the same number. FromStruct loops on this count alone and
      	/// reads the factor array at the same indices.
      	/// </summary>
      	private Int32 _NumberOfLoadGenerationGroupIdentifier;
      	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
      	private int[] _LoadGenerationGroupIdentifier;
      	private Int32 _NumberOfLoadGenerationGroupFactors;
      	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
      	private double[] _LoadGenerationGroupFactors;
      	private Int32 _LoadGenerationAutoCreateFixedSupports;
      	private Int32 _LoadGenerationPartNamesInclude;
      	[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
      	private string _LoadGenerationPartNames;

      	internal void ToStruct(AnalysisPartLoadingProperties P)
      	{
			_LoadGenerationSelfWeight	= P.LoadGenerationSelfWeight ? 1 : 0;

	      	_LoadGenerationGroupIdentifier    = new int[99];
	      	_LoadGenerationGroupFactors       = new double[99];
	      	// Pairs are written in enumeration order, and index i in both arrays belongs to the
	      	// same pair. For example, {5: 1.2, 7: 0.8} gives identifiers [5, 7], factors [1.2,
	      	// 0.8] and a count of 2. At most 99 pairs fit.
	      	int index = 0;
	      	foreach(KeyValuePair<int, double> identifierFactor in P.LoadGenerationGroupIdentifierFactors)
	      	{
		      	_LoadGenerationGroupIdentifier[index] = identifierFactor.Key;
		      	_LoadGenerationGroupFactors[index] = identifierFactor.Value;
		      	++index;
	      	}
	      	_NumberOfLoadGenerationGroupIdentifier = index;
	      	_NumberOfLoadGenerationGroupFactors    = index;

	      	_LoadGenerationAutoCreateFixedSupports			= P.LoadGenerationAutoCreateFixedSupports ? 1 : 0;
			_LoadGenerationPartNamesInclude					= P.LoadGenerationPartNamesInclude ? 1 : 0;
			_LoadGenerationPartNames						= P.LoadGenerationPartNames;
      	}

      	internal void FromStruct(AnalysisPartLoadingProperties P)
      	{
	      	P.LoadGenerationSelfWeight					= _LoadGenerationSelfWeight == 1;
			// Each pair is added to P's existing collection, which FromStruct does not clear
			// first.
			for (int i = 0; i < _NumberOfLoadGenerationGroupIdentifier; ++i)
				P.LoadGenerationGroupIdentifierFactors.Add(_LoadGenerationGroupIdentifier[i], _LoadGenerationGroupFactors[i]);

			P.LoadGenerationAutoCreateFixedSupports		= _LoadGenerationAutoCreateFixedSupports == 1;
			P.LoadGenerationPartNamesInclude			= _LoadGenerationPartNamesInclude == 1;
			P.LoadGenerationPartNames					= _LoadGenerationPartNames;
      	}
	}
}
