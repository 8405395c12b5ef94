// Stand-in for the I2 Localization plug-in: ScriptLocalization.Get only, giving each term's English text from the
// project's terms file, which the build copies beside the program as Localization.csv (key, then text).
using System;
using System.Collections.Generic;
using System.IO;

namespace I2.Loc
{
    public static class ScriptLocalization
    {
        private static Dictionary<string, string> terms;

        public static string Get(string Term)
        {
            if (terms == null)
            {
                terms = new Dictionary<string, string>();
                foreach (string line in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Localization.csv")))
                {
                    int comma = line.IndexOf(',');
                    if (comma > 0)
                    {
                        terms[line.Substring(0, comma)] = line.Substring(comma + 1);
                    }
                }
            }
            string text;
            terms.TryGetValue(Term, out text);
            return text;
        }
    }
}
