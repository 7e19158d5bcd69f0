namespace MileTro
{
    using System;
    using System.Linq;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Diagnostics.Contracts;
    
    /// <summary>
    /// Extension methods for the <see cref="DateTime" /> type.
    /// </summary>
    public static class CoreDateExtensions
    {
        /// <summary>
        /// Converts the date and time provided to Unix time.
        /// </summary>
        /// <param name="serverLocalTime">The date and time instance to convert, assumed to be in the local time zone of the current web server.</param>
        /// <returns>The amount of time that has elapsed since 1/1/1970, assumed to be in Coordinated Universal Time (UTC).</returns>
        public static long ServerLocalToUnixMilliseconds(this DateTime serverLocalTime)
        {
            var serverLocal = DateTime.SpecifyKind(serverLocalTime, DateTimeKind.Local);
            var utc = serverLocal.ToUniversalTime();
            return (long)(utc - UnixEpochUtc).TotalMilliseconds;
        }

        private static readonly DateTime UnixEpochUtc = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
    }
    
    /// <summary>
    /// Helpful extensions to make the work of manipulating strings easier.
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// Returns the source string wrapped in double quotes, any instances of double-quotes within ammended with two double-quotes
        /// </summary>
        /// <param name="source">The string to convert</param>
        /// <returns>The string with commas, if any, escaped</returns>
        public static string CsvFix(this string source)
        {
            return string.IsNullOrWhiteSpace(source) 
                ? string.Empty 
                : AreCommasOrQuotesFoundInSource(source)
                    ? PrepareSourceForCsv(source)
                    : source;
        }

        private static bool AreCommasOrQuotesFoundInSource(string source)
        {
            return source.IndexOfAny(new[] { ',', '"' }) >= 0;
        }

        private static string PrepareSourceForCsv(string source)
        {
            return string.Format("\"{0}\"", source.Trim().Replace("\"", "\"\""));
        }

        /// <summary>
        /// Shortens a string to a given length ensuring a string with words is never split in halve to the required length.
        /// </summary>
        /// <param name="source">The string to be shortened.</param>
        /// <param name="maxLength">The maximum allowed characters.</param>
        /// <returns>A string of whole words, contains fewer characters than maxLength.</returns>
        public static string Truncate(this string source, int maxLength)
        {
            if (maxLength == 0)
            {
                return string.Empty;
            }

            if (source.Length <= maxLength)
            {
                return source;
            }

            var wordArr = source.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            var sb = new StringBuilder();
            foreach (var word in wordArr)
            {
                var wordMerge = sb.ToString();
                sb.Append(string.Format("{0} ", word));
                if (sb.Length > maxLength)
                {
                    return wordMerge.Trim();
                }
            }

            return sb.ToString().Substring(0, maxLength).Trim();
        }

        /// <summary>
        /// Splits a camelCase sring and, returns it with spaces.
        /// </summary>
        /// <param name="str">CamelCase string.</param>
        /// <returns>CamelCase string with spaces.</returns>
        public static string SplitCamelCase(this string str)
        {
            Contract.Requires<ArgumentNullException>(!string.IsNullOrWhiteSpace(str));
            
            return Regex.Replace(Regex.Replace(str, @"(\P{Ll})(\P{Ll}\p{Ll})", "$1 $2"), @"(\p{Ll})(\P{Ll})", "$1 $2");
        }
        
        /// <summary>
        /// Removes any unwanted harmful characters from a string submitted for a client of the Phone data type.
        /// </summary>
        /// <param name="source">The string to be cleaned.</param>
        /// <returns>A string cleansed of unwanted characters.</returns>
        public static string CleanPhone(this string source)
        {
            if (string.IsNullOrWhiteSpace(source))
            {
                return null;
            }

            var phoneSource = source.ToLower().Trim();

            foreach (var character in BadCharacters)
            {
                while (phoneSource.Contains(character))
                {
                    phoneSource = phoneSource.Replace(character, string.Empty);
                }
            }

            return phoneSource;
        }

        private static readonly string[] BadCharacters = new[] { " ", "\r", "\n", "\t", "(", ")", "-", ".", "/", "\\", "+" };
    }
}
