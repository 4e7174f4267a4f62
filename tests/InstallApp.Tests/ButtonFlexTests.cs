using System.Drawing;
using Xunit;

namespace InstallApp.Tests
{
    public class ButtonFlexTests
    {
        [Fact]
        public void FontIsScaledByTheButtonsDpi()
        {
            using (ButtonFlex button = new ButtonFlex())
            using (Graphics graphics = button.CreateGraphics())
            {
                button.Font = new Font(FontFamily.GenericSansSerif, 12f);
                Assert.Equal(12f * 96f / graphics.DpiX, button.Font.Size, 3);
            }
        }
    }
}
