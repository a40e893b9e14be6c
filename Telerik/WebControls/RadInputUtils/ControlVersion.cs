/*
 * Reads the version of the assembly holding this class and renders it through format strings in
 * which the $m, $n, $b and $r tokens become the major, minor, build and revision numbers. Every
 * property and ToString overload passes a fixed or given pattern to the two-argument ToString,
 * which runs a regex replace with ReplaceVariables as the evaluator. Implementing IFormattable
 * lets composite formatting such as "{0:$m.$n}" use these tokens.
 */
using System;
using System.Text.RegularExpressions;

namespace Telerik.WebControls.RadInputUtils
{
    /// <summary>
    /// Reports the executing assembly's version through "$m", "$n", "$b" and "$r" placeholders.
    /// </summary>
    public class ControlVersion : IFormattable
    {
        /// <summary>
        /// Set once in the constructor and only read afterwards.
        /// </summary>
        private Version _v;

        public ControlVersion()
        {
            _v = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
        }

        #region Properties

        public string MajorMinor
        {
            get
            {
                return this.ToString("$m.$n");
            }
        }

        public string MajorMinorBuild
        {
            get
            {
                return this.ToString("$m.$n.$b");
            }
        }

        public string MajorMinorAsUrl
        {
            get
            {
                return this.ToString("$m_$n");
            }
        }

        public string MajorMinorBuildAsUrl
        {
            get
            {
                return this.ToString("$m_$n_$b");
            }
        }

        #endregion

        #region ToString()
        public override string ToString()
        {
            return this.ToString("$m.$n.$b.$r", null);
        }
        #endregion

        #region ToString(string)
        public string ToString(string format)
        {
            // A null format throws, since Regex.Replace rejects null input.
            return this.ToString(format, null);
        }
        #endregion

        #region ToString(string, IFormatProvider)
        public string ToString(string format, IFormatProvider formatProvider)
        {
            // Placeholders match case-insensitively, so "$M" works like "$m"; formatProvider is
            // not used.
            return new Regex(@"(\$[mnbr])", RegexOptions.IgnoreCase).Replace(format, new MatchEvaluator(this.ReplaceVariables));
        }
        #endregion

        private string ReplaceVariables(Match m)
        {
            // Lower-casing is required because the regex matches case-insensitively, so "$B" must
            // still reach the "$b" case.
            switch (m.Value.ToLower())
            {
                case "$m":
                    return _v.Major.ToString();

                case "$n":
                    return _v.Minor.ToString();

                case "$b":
                    return _v.Build.ToString();

                case "$r":
                    return _v.Revision.ToString();
            }

            // The pattern matches only the four placeholders, so this fallback is not reached.
            return m.Value;
        }
    }
}
