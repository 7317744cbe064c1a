/*
 * Runs .NET regular expressions over a string, either collecting every match as text or splitting
 * the string around matches; each call builds a new Regex from the pattern, so an invalid pattern
 * throws ArgumentException.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;

namespace BRADANEX_Management_Center.GUI
{
    public class RegExpressions
    {
        public RegExpressions()
        { }

        public ArrayList GetSearchResult(string content, string regEx)
        {
            Regex r = new Regex(regEx);
            MatchCollection mc = r.Matches(content);

            ArrayList MatchCollection = new ArrayList();
            // Each Match is stored as its ToString(), which is the matched text, so groups and
            // positions are dropped.
            foreach (Object m in mc)
            {
                MatchCollection.Add(m.ToString());
            }
            return MatchCollection;
        }

        public string[] GetSplitResult(string content, string split)
        {
            Regex r = new Regex(split);
            string[] MatchCollection = r.Split(content);
            return MatchCollection;
        }
    }
}
