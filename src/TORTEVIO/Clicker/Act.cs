/*
 * Declares Act as a sealed class that adds no members of its own to what it inherits from
 * Act_AutoGen.
 */
using UnityEngine;
using TORTEVIO.Clicker;

namespace TORTEVIO.Clicker
{
	public sealed class Act : Act_AutoGen
	{
	}
}
