using System;
using BRALEVAN.Support;
using Xunit;

namespace Maestro.Tests
{
    public class CryptTests
    {
        [Fact]
        public void Base64RoundTripAndTryDecode()
        {
            string text = "select 'Zürich', 1 -- ½\n";
            string b64 = Crypt.B64_Encode(text);
            Assert.Equal(text, Crypt.B64_Decode(b64));
            // Each B64_TryDecode call removes one layer, so doubly encoded text needs two calls.
            Assert.Equal(text, Crypt.B64_TryDecode(Crypt.B64_TryDecode(Crypt.B64_Encode(b64))));

            // Text that is not Base64 comes back unchanged, while B64_Decode throws.
            Assert.Equal("select * from t", Crypt.B64_TryDecode("select * from t"));
            Assert.Throws<FormatException>(() => Crypt.B64_Decode("select * from t"));
        }
    }
}
