/*
 * Paints recognized text back onto the vision picture. For each list row it covers a padded box
 * with a color sampled from the image, then writes the row's text on top in bold black or white.
 * All drawing goes through CreateGraphics, so it lands on the control surface and not inside
 * pbVision.Image.
 */
using WelraLix.cscCommon;
using System.Drawing;
using System.Windows.Forms;

namespace WelraLix.cscVisionMain
{
    class cscVision_Main_SaveList
    {
        //생성자
        public cscVision_Main_SaveList()
        {
        }

        public void PrintList(PictureBox pbVision, ListView lvwMain)
        {
            foreach (ListViewItem item in lvwMain.Items)
            {
                Graphics g = pbVision.CreateGraphics();

                // Columns used: 4 text, 5 font name, 6 font size, and 11 to 14 for X, Y, width and
                // height. int.Parse throws on any non-numeric value, which ends the whole loop.
                string Inc = item.SubItems[2].Text.ToString();
                string IDInc = item.SubItems[3].Text.ToString();
                string original = item.SubItems[4].Text.ToString();
                string font = item.SubItems[5].Text.ToString();
                string fontsize = item.SubItems[6].Text.ToString();
                string X = item.SubItems[11].Text.ToString();
                string Y = item.SubItems[12].Text.ToString();
                string Width = item.SubItems[13].Text.ToString();
                string Height = item.SubItems[14].Text.ToString();

                int intX = int.Parse(X);
                int intY = int.Parse(Y);
                int intWidth = int.Parse(Width);
                int intHeight = int.Parse(Height);
                int intfontsize = int.Parse(fontsize);

                // Pads the box by 10 on each side: X=25, W=100 becomes X=15, W=120. An origin of
                // 10 or less stays put but still gets the extra 20.
                if (intX > 10)
                    intX -= 10;
                if (intY > 10)
                    intY -= 10;

                intWidth = intWidth + 20;
                intHeight = intHeight + 20;

                // Rows with X above 10000 are not drawn. Height is capped at 50 after padding.
                if (intX <= 10000)
                {
                    if (intHeight > 50)
                        intHeight = 50;

                    // GetPixel throws if the padded corner lies outside the image.
                    Bitmap bmp = new Bitmap(pbVision.Image);
                    Color clr = bmp.GetPixel(intX, intY);
                    bmp.Dispose();
                    SolidBrush pen = new SolidBrush(clr);
                    g.FillRectangle(pen, intX, intY, intWidth, intHeight);

                    FontStyle fontstyle = FontStyle.Bold;
                    Font newFont = new Font(font, intfontsize, fontstyle);

                    SolidBrush drawBrush = new SolidBrush(Color.White);
                    byte R = clr.R;
                    int G = clr.G;
                    int B = clr.B;
                    // Integer mean of R, G and B: (200,180,160) gives 180, which is above 110, so
                    // the text is black. Darker fills get white text.
                    int xx = ((R + G + B) / 3);
                    if (xx > 110)
                    {
                        drawBrush = new SolidBrush(Color.Black);
                    }
                    else
                    {
                        drawBrush = new SolidBrush(Color.White);
                    }
                    // Text starts 5 px inside the filled box.
                    int x = intX + 5;
                    int y = intY + 5;

                    int newX = intX;
                    int newY = intY;

                    g.DrawString(original, newFont, drawBrush, x, y);
                }
            }
        }

    }
}
