/*
 * Checks that ConvertExtendedASCII writes each character above 127 as a decimal numeric entity and
 * leaves ASCII markup unchanged.
 */
using Xunit;

namespace ZhihuPick.Tests
{
    public class CovertHTMLStringToStringTests
    {
        [Fact]
        public void ConvertExtendedASCII_TurnsCharactersAbove127IntoEntitiesAndKeepsAscii()
        {
            string html = "<p class=\"a\">知乎 C# é</p>";

            Assert.Equal("<p class=\"a\">&#30693;&#20046; C# &#233;</p>", CovertHTMLStringToString.ConvertExtendedASCII(html));
        }
    }
}
