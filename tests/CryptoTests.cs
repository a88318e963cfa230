/*
 * Unit tests fix the behaviour of Crypto. The schema cipher must round-trip text and pass empty or
 * null input through as an empty string. Marked decrypt spans are rewritten, SHA256Hash must give
 * uppercase hex, and Compress, Decompress, Encrypto and Decrypto return their input unchanged.
 * xUnit builds a new class instance for each test, so each test gets its own Crypto.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using Xunit;

namespace Server.Tests {
    public class CryptoTests {
        readonly Crypto crypto = new Crypto();

        [Fact]
        public void SchemaCipherRoundTrips() {
            string encrypted = crypto.EncryptSchema("name,값");
            Assert.NotEqual("name,값", encrypted);
            Assert.Equal("name,값", crypto.DecryptSchema(encrypted));
        }

        [Fact]
        public void SchemaCipherPassesEmptyAndRefusesNonBase64() {
            Assert.Equal("", crypto.EncryptSchema(""));
            Assert.Equal("", crypto.DecryptSchema(null));
            Assert.Throws<FormatException>(() => crypto.DecryptSchema("not base64!"));
        }

        [Fact]
        public void MarkedSpansAreReplacedByTheirCutInQuotes() {
            string marked = Crypto.RegularExpressionEncryption("a decrypt(\"x\") b decrypt(\"x\") c decrypt(\"y\")");
            Assert.Equal("a @@\u0002decrypt(\"x\")##\u0002@@ b @@\u0002decrypt(\"x\")##\u0002@@ c @@\u0001decrypt(\"y\")##\u0001@@", marked);
            Assert.Equal("a \"\u0002decrypt(\"x\")##\u0002\" b \"\u0002decrypt(\"x\")##\u0002\" c \"\u0001decrypt(\"y\")##\u0001\"",
                Crypto.RegularExpressionDecryption(marked));
        }

        [Fact]
        public void UnmarkedOrMismatchedSpansStay() {
            Assert.Equal("a decrypt(\"x\")", Crypto.RegularExpressionDecryption("a decrypt(\"x\")"));
            // A span whose opening and closing characters differ is expected back unchanged.
            Assert.Equal("@@\u0001decrypt(\"x\")##\u0002@@", Crypto.RegularExpressionDecryption("@@\u0001decrypt(\"x\")##\u0002@@"));
        }

        [Fact]
        public void SHA256HashIsUppercaseHexOfUtf16Bytes() {
            string hash = crypto.SHA256Hash("A");
            Assert.Matches("^[0-9A-F]{64}$", hash);
            // Encoding.Unicode is UTF-16 little-endian, so "A" is hashed as two bytes rather than
            // one.
            Assert.Equal(Convert.ToHexString(SHA256.HashData(Encoding.Unicode.GetBytes("A"))), hash);
        }

        [Fact]
        public void PassThroughsReturnTheirInput() {
            Assert.Equal("text", crypto.Compress("text"));
            Assert.Equal("text", crypto.Decompress("text"));
            Assert.Equal("text", crypto.Encrypto("text"));
            Assert.Equal("text", crypto.Decrypto("text"));
        }
    }
}
