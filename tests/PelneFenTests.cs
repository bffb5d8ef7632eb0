/*
 * Checks ClassResourceManager.GetString on the test resources: the brackets in a key and its
 * letter case are ignored, a missing key gives null, and an unknown culture gives an empty string.
 */
using PelneFen;
using Xunit;

namespace Tests
{
    public class PelneFenTests
    {
        [Fact]
        public void GetStringStripsBracketsAndRefusesUnknownCulture()
        {
            ClassResourceManager objManager = new ClassResourceManager("Tests.PelneFenStrings", typeof(PelneFenTests).Assembly);
            Assert.Equal("Save all items", objManager.GetString("Save(All)", "en-US"));
            Assert.Equal("Save all items", objManager.GetString("saveall", "en-US"));
            Assert.Null(objManager.GetString("Missing", "en-US"));
            Assert.Equal("", objManager.GetString("SaveAll", "xx-not-a-culture-!"));
        }
    }
}
