/*
 * Guard checks that throw when an argument is null, empty or only whitespace. Each check has three
 * overloads that feed the fullest one, filling in a default message built from the parameter name.
 * The checks chain: NotBlank calls NotEmpty, which calls NotNull, so a null string passed to
 * NotBlank raises ArgumentNullException carrying the blank-check message. Two private helpers
 * choose an exception constructor based on whether a parameter name and a message are present.
 */
using System;
using System.Text.RegularExpressions;

namespace Cyteren.Validate {
    public static class Validate {
        public static void NotNull(object o) {
            NotNull(o, null);
        }

        public static void NotNull(object o, string paramName) {
            NotNull(o, paramName, GetNullMessage(paramName));
        }

        public static void NotNull(object o, string paramName, string message) {
            if (o == null) {
                ThrowArgumentNullException(paramName, message);
            }
        }

        public static void NotEmpty(string s) {
            NotEmpty(s, null);
        }

        public static void NotEmpty(string s, string paramName) {
            NotEmpty(s, paramName, GetEmptyMessage(paramName));
        }

        public static void NotEmpty(string s, string paramName, string message) {
            NotNull(s, paramName, message);
            // Null was already rejected by the call above, so only the zero-length string throws
            // here.
            if (s == "") {
                ThrowArgumentOutOfRangeException(paramName, message);
            }
        }

        public static void NotBlank(string s) {
            NotBlank(s, null);
        }

        public static void NotBlank(string s, string paramName) {
            NotBlank(s, paramName, GetBlankMessage(paramName));
        }

        public static void NotBlank(string s, string paramName, string message) {
            NotEmpty(s, paramName, message);
            // Removing every whitespace character leaves "" only for whitespace-only input: "
            // \t\n" becomes "" and throws, while " a " becomes "a" and passes.
            if (Regex.Replace(s, @"\s", "") == "") {
                ThrowArgumentOutOfRangeException(paramName, message);
            }
        }

        /// <summary>
        /// Picks among four constructors so that a missing name or message is left out rather than
        /// passed as an empty value.
        /// </summary>
        private static void ThrowArgumentNullException(string paramName, string message) {
            if (string.IsNullOrEmpty(paramName)) {
                if (string.IsNullOrEmpty(message)) {
                    throw new ArgumentNullException();
                }
                // The single-string constructor treats its argument as a parameter name, so the
                // null inner exception routes the text to the message instead.
                throw new ArgumentNullException(message, (Exception)null);
            }
            if (string.IsNullOrEmpty(message)) {
                throw new ArgumentNullException(paramName);
            }
            throw new ArgumentNullException(paramName, message);
        }

        private static void ThrowArgumentOutOfRangeException(string paramName, string message) {
            if (string.IsNullOrEmpty(paramName)) {
                if (string.IsNullOrEmpty(message)) {
                    throw new ArgumentOutOfRangeException();
                }
                // Same routing as the null case: this overload makes the string the message, not
                // the parameter name.
                throw new ArgumentOutOfRangeException(message, (Exception)null);
            }
            if (string.IsNullOrEmpty(message)) {
                throw new ArgumentOutOfRangeException(paramName);
            }
            throw new ArgumentOutOfRangeException(paramName, message);
        }

        /// <summary>
        /// Without a parameter name, this default message falls back to generic wording.
        /// </summary>
        private static string GetEmptyMessage(string paramName) {
            if (string.IsNullOrEmpty(paramName)) {
                return "The string given as parameter must not be empty";
            }
            return string.Format("The string given in parameter {0} must not be empty.", paramName);
        }

        private static string GetNullMessage(string paramName) {
            if (string.IsNullOrEmpty(paramName)) {
                return "The object given as parameter must not be null";
            }
            return string.Format("The object given in parameter {0} must not be null.", paramName);
        }

        private static string GetBlankMessage(string paramName) {
            if (string.IsNullOrEmpty(paramName)) {
                return "The string given as parameter must not contain only whitespace";
            }
            return string.Format("The string given in parameter {0} must not contain only whitespace.", paramName);
        }
    }
}
