/*
 * Checks ButtonFlex with xUnit: its font size after DPI scaling, and its text colour as the
 * pointer enters and leaves, driven through a subclass that calls the protected mouse handlers
 * directly.
 */
using System.Drawing;
using System.Windows.Forms;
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
                // At 120 DPI a 12-point font is expected to become 12 * 96 / 120 = 9.6, compared
                // to three decimal places.
                Assert.Equal(12f * 96f / graphics.DpiX, button.Font.Size, 3);
            }
        }

        [Fact]
        public void TextIsGreenWhileThePointerIsOver()
        {
            using (HoverButton button = new HoverButton())
            {
                button.Hover();
                Assert.Equal(Color.Green, button.ForeColor);
                button.Leave();
                Assert.Equal(Color.Black, button.ForeColor);
            }
        }

        /// <summary>
        /// Lets the test reach the protected OnMouseMove and OnMouseLeave without a real pointer;
        /// (5, 5) is a point inside the button.
        /// </summary>
        class HoverButton : ButtonFlex
        {
            public void Hover()
            {
                OnMouseMove(new MouseEventArgs(MouseButtons.None, 0, 5, 5, 0));
            }

            public void Leave()
            {
                OnMouseLeave(System.EventArgs.Empty);
            }
        }
    }
}
