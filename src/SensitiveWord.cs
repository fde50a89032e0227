/*
 * Pairs a character with string lists keyed by another character.
 */
using System.Collections.Generic;

public sealed class SensitiveWord
{
	public char First;
	public Dictionary<char, List<string>> LastWord = new Dictionary<char, List<string>>();
}
