using System;
using MagnuM.Core.Services;
using Xunit;

namespace MagnuM.Core.Tests
{
    public class CryptoTests
    {
        [Fact]
        public void WhatOneProviderEncryptsAnotherDecryptsSpacePadded()
        {
            var text = new AES128CryptoPrivider().EncriptString("CMD=01", "1234567890ABCDEF");

            // 16 characters of text and padding, then a block of PKCS7 padding.
            Assert.Equal(32, Convert.FromBase64String(text).Length);
            Assert.Equal("CMD=01          ", new AES128CryptoPrivider().DencryptString(text, "1234567890ABCDEF"));
        }

        [Fact]
        public void AShortKeyIsPaddedWithPercentSigns()
        {
            var text = new AES128CryptoPrivider().EncriptString("MODEL:M8", "S3cret");
            Assert.Equal("MODEL:M8        ", new AES128CryptoPrivider().DencryptString(text, "S3cret%%%%%%%%%%"));
        }

        [Fact]
        public void TextThatIsNotUnderTheKeyComesBackAsItWas()
        {
            var crypto = new AES128CryptoPrivider();
            var text = crypto.EncriptString("STATE:F", "1234567890ABCDEF");
            Assert.Equal(text, crypto.DencryptString(text, "6543210987ABCDEF"));
            Assert.Equal("PING", crypto.DencryptString("PING\0", "1234567890ABCDEF"));
        }
    }
}
