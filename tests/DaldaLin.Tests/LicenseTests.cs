/*
 * Encrypts a string and decrypts it again, and checks that the same password gives the same
 * output. A wrong password must raise a CryptographicException, and non-Base64 input a
 * FormatException.
 */
using System;
using System.Security.Cryptography;
using DaldaLin.License;
using Xunit;

namespace DaldaLin.Tests
{
    public class LicenseTests
    {
        [Fact]
        public void CryptUtil_RoundTrip_And_WrongPasswordIsRefused()
        {
            var enc = CryptUtil.EncryptString("user@example.com\t2027/01/01 00:00:00", "pass-one");
            Assert.Equal("user@example.com\t2027/01/01 00:00:00", CryptUtil.DecryptString(enc, "pass-one"));
            // The same password always gives the same text: the license files rely on it.
            Assert.Equal(enc, CryptUtil.EncryptString("user@example.com\t2027/01/01 00:00:00", "pass-one"));
            // ThrowsAny also accepts subclasses of CryptographicException.
            Assert.ThrowsAny<CryptographicException>(() => CryptUtil.DecryptString(enc, "pass-two"));
            Assert.Throws<FormatException>(() => CryptUtil.DecryptString("not base64!", "pass-one"));
        }
    }
}
