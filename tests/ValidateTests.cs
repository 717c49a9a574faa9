/*
 * Pins down the guards' contract with xUnit facts: values that pass must return without throwing,
 * and refused values must raise the expected exception type. A given name yields a sentence naming
 * the parameter. No name or an empty name yields a shorter text used exactly, with ParamName null.
 * An empty message falls back to the framework's own text.
 */
using System;
using Xunit;

namespace Cyteren.Validate.Tests {
    public class ValidateTests {
        [Fact]
        public void NotNullRefusesNull() {
            Validate.NotNull(new object());
            var e = Assert.Throws<ArgumentNullException>(() => Validate.NotNull(null, "p"));
            Assert.Equal("p", e.ParamName);
            // StartsWith rather than Equal, because the framework appends the parameter name to
            // Message when ParamName is set.
            Assert.StartsWith("The object given in parameter p must not be null.", e.Message);
        }

        [Fact]
        public void NotEmptyRefusesNullAndEmptyWithItsMessage() {
            // A single space passes NotEmpty, so it refuses only null and zero length; whitespace
            // is left to NotBlank.
            Validate.NotEmpty(" ", "s");
            Validate.NotEmpty("a", "s");
            string message = "The string given in parameter s must not be empty.";
            // Null and empty raise different exception types but carry the same message.
            var n = Assert.Throws<ArgumentNullException>(() => Validate.NotEmpty(null, "s"));
            var e = Assert.Throws<ArgumentOutOfRangeException>(() => Validate.NotEmpty("", "s"));
            Assert.Equal("s", e.ParamName);
            Assert.StartsWith(message, n.Message);
            Assert.StartsWith(message, e.Message);
        }

        [Fact]
        public void NotBlankRefusesNullEmptyAndWhitespaceWithItsMessage() {
            Validate.NotBlank(" a ", "s");
            string message = "The string given in parameter s must not contain only whitespace.";
            var n = Assert.Throws<ArgumentNullException>(() => Validate.NotBlank(null, "s"));
            Assert.StartsWith(message, n.Message);
            // An empty string counts as blank, as does a mix of tab, space and newline.
            foreach (string s in new[] { "", "\t \n" }) {
                var e = Assert.Throws<ArgumentOutOfRangeException>(() => Validate.NotBlank(s, "s"));
                Assert.Equal("s", e.ParamName);
                Assert.StartsWith(message, e.Message);
            }
        }

        [Fact]
        public void NoOrEmptyNameGivesTheTextAsMessageAndNoParamName() {
            var n = Assert.Throws<ArgumentNullException>(() => Validate.NotNull(null));
            var e = Assert.Throws<ArgumentOutOfRangeException>(() => Validate.NotEmpty(""));
            // An empty name behaves like an omitted one.
            var b = Assert.Throws<ArgumentOutOfRangeException>(() => Validate.NotBlank(" ", ""));
            // Equal, not StartsWith: with no parameter name nothing is appended, and these texts
            // have no final period.
            Assert.Equal("The object given as parameter must not be null", n.Message);
            Assert.Equal("The string given as parameter must not be empty", e.Message);
            Assert.Equal("The string given as parameter must not contain only whitespace", b.Message);
            Assert.Null(n.ParamName);
            Assert.Null(e.ParamName);
            Assert.Null(b.ParamName);
        }

        [Fact]
        public void EmptyMessageGivesTheFrameworksOwnMessage() {
            var n = Assert.Throws<ArgumentNullException>(() => Validate.NotNull(null, "p", ""));
            // A null name with an empty message matches the parameterless constructor's message.
            var nn = Assert.Throws<ArgumentNullException>(() => Validate.NotNull(null, null, ""));
            var e = Assert.Throws<ArgumentOutOfRangeException>(() => Validate.NotEmpty("", "p", ""));
            var en = Assert.Throws<ArgumentOutOfRangeException>(() => Validate.NotEmpty("", null, ""));
            Assert.Equal(new ArgumentNullException("p").Message, n.Message);
            Assert.Equal(new ArgumentNullException().Message, nn.Message);
            Assert.Equal(new ArgumentOutOfRangeException("p").Message, e.Message);
            Assert.Equal(new ArgumentOutOfRangeException().Message, en.Message);
        }
    }
}
