using System;
using System.Collections;
using System.Text.RegularExpressions;

namespace FenneLor
{
	/// <summary>
	/// Here, the regular expressions are read out.
	/// </summary>
	public class RegExpressions
	{
		public RegExpressions()
		{
		}


		/// <summary>
		/// Looks for the search string (Regular Expression) in any given string
		/// </summary>
		/// <param name="content">The string in which the searchstring should be searched.</param>
		/// <param name="regEx">The RegEx Expression.</param>
		/// <returns></returns>
		public ArrayList GetSearchResult(String content, String regEx)
		{			
			// regEx is a pattern, not literal text. Characters such as "." or "|" must be escaped,
			// and an invalid pattern throws ArgumentException.
			Regex myReg = new Regex(regEx);
			MatchCollection myMatches = myReg.Matches(content);
			ArrayList localArrayList = new ArrayList();

			foreach(Match match in myMatches)
			{
				localArrayList.Add(match.ToString());
			}
			// Empty when nothing matches.
			return localArrayList;			
		}


		/// <summary>
		/// Splits a string into an array.
		/// </summary>
		/// <param name="content">The string which should be split.</param>
		/// <param name="split">The character or string on which the string should be split</param>
		/// <returns></returns>
		public string[] GetSplitResult(String content, String split)
		{			
			// split is also a pattern, and text captured by groups in it is kept in the result.
			Regex spl = new Regex(split);
			string[] localString = spl.Split(content);
			return localString;			
		}
	}
}
