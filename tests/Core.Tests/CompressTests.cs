/*
 * Zips a string as a named entry under a password. The same password must restore both the text
 * and the entry name, while a wrong password throws.
 */
using System;
using Telnelin.Compress;
using Xunit;

namespace Core.Tests
{
    public class CompressTests
    {
        [Fact]
        public void ZipWithPasswordOpensOnlyWithThatPassword()
        {
            byte[] zipped = SharpZip.CompressData("<Ident serial=\"4711\"/>", "ident.xml", "secret");

            string entry;
            Assert.Equal("<Ident serial=\"4711\"/>", SharpZip.DecompressData(zipped, "secret", out entry));
            Assert.Equal("ident.xml", entry);
            Assert.ThrowsAny<Exception>(() => SharpZip.DecompressData(zipped, "wrong"));
        }
    }
}
