using Xunit;

namespace main.Tests
{
    public class EncryptTests
    {
        [Fact]
        public void DesRoundTripAndDefaultPassword()
        {
            string c = EncryptDESString.EncryptDES("密码pw", GlobalConfig.encryptkey);
            Assert.NotEqual("密码pw", c);
            Assert.Equal("密码pw", EncryptDESString.DecryptDES(c, GlobalConfig.encryptkey));
            Assert.Equal("****", EncryptDESString.DecryptDES("****", GlobalConfig.encryptkey));
        }
    }
}
