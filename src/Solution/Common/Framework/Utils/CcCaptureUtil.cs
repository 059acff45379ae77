/*
 * Captures a rectangle of the screen into a PNG file and reports success as a bool instead of
 * throwing.
 */
using System.Drawing;
using System.Drawing.Imaging;

namespace Milavel.Solution.Common.Framework.Utils {
    /// <summary>
    /// キャプチャユーティリティ
    /// </summary>
    public static class CcCaptureUtil {

        /// <summary>
        /// 画面キャプチャ生成
        /// </summary>
        /// <param name="x">area左上x座標</param>
        /// <param name="y">area左上y座標</param>
        /// <param name="w">width</param>
        /// <param name="h">height</param>
        /// <param name="path">出力先フルパス</param>
        /// <returns></returns>
        public static bool HardCopy( int x,int y,int w,int h,string path ) {
            bool stat = true;
            // Width or height of zero or less makes the Bitmap constructor throw outside the try,
            // so that case escapes rather than returning false.
            using( Bitmap bmp = new Bitmap( w,h,PixelFormat.Format32bppRgb ) ) {
                using( Graphics g = Graphics.FromImage( bmp ) ) {
                    try {
                        g.CopyFromScreen( new Point( x,y),new Point( 0,0 ),bmp.Size );
                        bmp.Save( path,System.Drawing.Imaging.ImageFormat.Png );
                    } catch {
                        // Any failure in the copy or the save, such as an unwritable path, yields
                        // false.
                        stat = false;
                    }

                    g.Dispose();
                }
            }
            return stat;
        }
    }
}
