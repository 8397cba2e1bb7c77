using Melralia.BravoVex.Erpu.Resource;
using Melralia.Common.Forms;
using Xunit;

namespace Melralia.Tests
{
    public class ResourceTests
    {
        [Fact]
        public void Resources_GiveBitmapsAndStrings_AndFallBackToKoreanForAMissingName()
        {
            Assert.NotNull(MainResource.SEPERATOR);
            Assert.NotNull(ControlResource.PanelBackColor);
            Assert.False(string.IsNullOrEmpty(MainResource.MainTitle));

            MultiLangResource.SetResourceManager(Language.KO);
            Assert.NotNull(MultiLangResource.HOME_BG);

            // The English set holds no images of its own: the name is missing there, so the
            // Korean set answers.
            MultiLangResource.SetResourceManager(Language.ENG);
            Assert.NotNull(MultiLangResource.LOGIN_BG);
        }
    }
}
