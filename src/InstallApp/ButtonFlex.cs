/*
 * Turns the button's text green while the mouse moves over it and back to black when it leaves,
 * and reports its font scaled from the screen DPI. The constructor measures horizontal DPI once
 * and attaches the mouse handlers. The move and leave handlers set the shared changeState and
 * textColor fields and copy the color into ForeColor.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;


namespace InstallApp
{
    public class ButtonFlex : Button
    {
        Color textColor;
        int height;
        int width;
        Thread myThread;
        private float currentDPI = 9.75f;
        bool changeState;
        public ButtonFlex()
        {
            Graphics graphics = CreateGraphics();
            // Replaces the 9.75 default with the horizontal DPI of the control's graphics surface,
            // which the Font getter divides by.
            currentDPI = graphics.DpiX;
            graphics.Dispose();
            textColor = Color.Black;
            height = Height;
            width = Width - 3;

            MouseDown += new MouseEventHandler(ButtonFlex_MouseDown);
            MouseUp += new MouseEventHandler(ButtonFlex_MouseUp);
            MouseClick += new MouseEventHandler(ButtonFlex_MouseClick);
            MouseMove += new MouseEventHandler(ButtonFlex_MouseMove);
            MouseLeave += new EventHandler(ButtonFlex_MouseLeave);

        }

        void ButtonFlex_MouseLeave(object sender, EventArgs e)
        {
            changeState = false;
            textColor = Color.Black;
            ForeColor = textColor;
        }

        void ButtonFlex_MouseMove(object sender, MouseEventArgs e)
        {
            changeState = true;
            textColor = Color.Green;
            ForeColor = textColor;
        }
        void VisualPressButton()
        {
        }

        void ButtonFlex_MouseClick(object sender, MouseEventArgs e)
        {

        }

        void ButtonFlex_MouseUp(object sender, MouseEventArgs e)
        {

        }

        void ButtonFlex_MouseDown(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// At 144 DPI a 12-point base font is returned as 12 * 96 / 144 = 8 points, and at 96 DPI
        /// it is unchanged. Each read builds a new Font.
        /// </summary>
        public override Font Font
        {
            get
            {
                // Return the previously set font, scaled by 96/dpiX.
                return new Font(
                    base.Font.FontFamily,

                    // Note: 96 is the design time DPI
                    base.Font.Size * 96.0f / currentDPI,
                    base.Font.Style,
                    base.Font.Unit,

                    base.Font.GdiCharSet,
                    base.Font.GdiVerticalFont);
            }

            // Stores the value unscaled, so scaling happens only on read.
            set
            {
                // Cache the font
                base.Font = value;

                // Re-create the window handle with the new font size
                RecreateHandle();
            }
        }
    }
}
