/*
 * Produces a captcha: a random code of digits and capital letters, and a GIF image of it.
 * CreateCheckCodeImage clamps the length to 2–6, gets the code from RandomCode and hands it back
 * through the ref parameter for the caller to keep. It then draws the code over noise lines with a
 * two-colour gradient, adds random pixels and a border, and encodes the bitmap as GIF bytes.
 * Instance returns a new object each time, and no state is shared between calls.
 */
using System;
using System.Text;

using System.Drawing;
using System.Drawing.Imaging;
using System.Security.Cryptography;
using System.Threading;
using System.Web;

namespace SyvoDex
{
    /// <summary>
    /// 验证码
    /// </summary>
    public class VerifyCode
    {
        public static VerifyCode Instance
        {
            get
            {
                return new VerifyCode();
            }
        }
        /// <summary>
        /// 产生随机数字
        /// </summary>
        /// <returns></returns>
        private string RandomCode(int len)
        {
            int number;
            char code;
            string checkCode = String.Empty;

            byte[] buffer = new byte[4];
            using (RandomNumberGenerator random = RandomNumberGenerator.Create())
            {
                for (int i = 0; i < len; i++)
                {
                    random.GetBytes(buffer);
                    // Masking with int.MaxValue clears the sign bit, so number is non-negative and
                    // the modulo results below stay in range.
                    number = BitConverter.ToInt32(buffer, 0) & int.MaxValue;
                    // The low bit picks a digit or a letter, each about half the time, and number
                    // / 2 selects within that range. Example: 37 is odd, 37 / 2 = 18, 18 % 26 =
                    // 18, giving 65 + 18 = 'S'.
                    if (number % 2 == 0)
                        code = (char)(48 + number / 2 % 10);//48为0的ASCII,57为9的ASCII
                    else
                        code = (char)(65 + number / 2 % 26);//65为A的ASCII,90为Z的ASCII

                    checkCode += code.ToString();
                }
            }
            return checkCode;
        }

        private Color GetRandomColor()
        {
            Random random = new Random();

            // Next(255) excludes 255, so each channel lies in 0–254. The sleeps mean one call can
            // block for up to about 200 ms.
            int red = random.Next(255);
            Thread.Sleep(random.Next(100));
            int green = random.Next(255);
            Thread.Sleep(random.Next(100));
            int blue = random.Next(255);

            return Color.FromArgb(red, green, blue);
        }

        /// <summary>
        /// 创建的验证码图片
        /// </summary>
        /// <param name="checkCode"></param>
        public byte[] CreateCheckCodeImage(int len, ref string checkCode)
        {
            // Clamps the length: 8 becomes 6, and 0 or 1 becomes 2.
            len = len > 6 ? 6 : len;
            len = len < 2 ? 2 : len;
            checkCode = RandomCode(len);

            // The width is 19.5 px per character rounded up, so 4 characters give 78 and 5 give
            // 97.5, which becomes 98. The height is fixed at 28.
            Bitmap image = new Bitmap((int)Math.Ceiling(checkCode.Length * 19.5), 28);
            Graphics g = Graphics.FromImage(image);

            try
            {
                Random random = new Random();
                g.Clear(Color.White);
                int i, x1, x2, y1, y2;
                for (i = 0; i < 20; i++)
                {
                    x1 = random.Next(image.Width);
                    x2 = random.Next(image.Width);

                    y1 = random.Next(image.Height);
                    y2 = random.Next(image.Height);
                    g.DrawLine(Pens.Silver, x1, y1, x2, y2);
                }
                Font font = new Font("Arial", 18, (FontStyle.Bold | FontStyle.Italic));
                System.Drawing.Drawing2D.LinearGradientBrush brush =
                    new System.Drawing.Drawing2D.LinearGradientBrush(new Rectangle(0, 0, image.Width, image.Height), GetRandomColor(), GetRandomColor(), 1.2f, true);

                // Both GetRandomColor calls above run while building the brush, so each image
                // waits on their sleeps before drawing.
                g.DrawString(checkCode, font, brush, 2, 2);
                font.Dispose();
                brush.Dispose();

                int nx, ny;
                for (i = 0; i < 80; i++)
                {
                    nx = random.Next(image.Width);
                    ny = random.Next(image.Height);

                    // Color.FromArgb(int) takes alpha from the top byte. Next() is non-negative,
                    // so alpha is at most 127 and the dots are partly transparent.
                    image.SetPixel(nx, ny, Color.FromArgb(random.Next()));
                }
                g.DrawRectangle(Pens.Coral, 0, 0, image.Width - 1, image.Height - 1);

                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                image.Save(ms, System.Drawing.Imaging.ImageFormat.Gif);

                // ToArray copies the GIF bytes out before finally disposes the bitmap and
                // graphics.
                return ms.ToArray();
            }
            finally
            {
                g.Dispose();
                image.Dispose();
            }
        }
    }
}
