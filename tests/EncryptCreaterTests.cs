/*
 * Checks that EncryptCreater round-trips text through Encode and Decode, and that Decode gives
 * null for input that is not base64.
 */
using Xunit;
using ZKTimeNetPermission;

namespace Permission.Tests
{
    public class EncryptCreaterTests
    {
        [Fact]
        public void EncodeThenDecodeGivesTheTextBack()
        {
            // Mixed scripts and digits cover non-ASCII characters.
            string text = "授权 licence 2012";
            string encoded = EncryptCreater.Encode(text);
            Assert.NotEqual(text, encoded);
            Assert.Equal(text, EncryptCreater.Decode(encoded));
        }

        [Fact]
        public void DecodeOfTextThatIsNotBase64IsNull()
        {
            Assert.Null(EncryptCreater.Decode("not base64!"));
        }
    }
}
