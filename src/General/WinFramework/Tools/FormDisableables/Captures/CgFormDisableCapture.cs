/*
 * Disables a form while showing a still image of its client area in place of its live controls.
 * SetFormDisable renders the client area into a bitmap, lays a PictureBox showing that bitmap over
 * the whole client area and on top of the other controls, and then sets Enabled to false.
 * SetFormEnable disposes the bitmap and the PictureBox and sets Enabled back to true. The
 * CaptureImage and CapturePictureBox setters dispose the previous object before storing a new one,
 * and an explicit Dispose releases both.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Milavel.General.ComFramework.SubClasses.Systems;
using Milavel.General.WinFramework.Utils;
using Milavel.General.ComFramework.Utils;

namespace Milavel.General.WinFramework.Tools.FormDisableables.Captures
{
    /// <summary>
    /// フォーム無効化キャプチャクラス
    /// </summary>
    public class CgFormDisableCapture : AgDisposable, IgFormDisableCapture
    {
        #region Win32
        /// <summary>
        /// Win32
        /// </summary>
        private class Win32
        {
            // 変数
            public const UInt32 PW_ALL = 0x00000000;
            /// <summary>
            /// PW_CLIENT_ONLY makes PrintWindow draw only the client area; PW_ALL draws the whole
            /// window with its frame and caption.
            /// </summary>
            public const UInt32 PW_CLIENT_ONLY = 0x00000001;

            // 関数
            [DllImport("user32.dll", EntryPoint = "PrintWindow")]
            public static extern bool PrintWindow(IntPtr hWnd, IntPtr hDc, uint nFlags);
        }
        #endregion

        #region 変数
        // フィールド
        private PictureBox _capturePictureBox;
        private Bitmap _captureImage;
        #endregion

        #region シーケンス
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CgFormDisableCapture()
        {
            // Both fields start null; the bitmap and the overlay exist only between SetFormDisable
            // and SetFormEnable.
            this.InitializeInstance();
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~CgFormDisableCapture()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// 破棄で呼び出される継承実装/メソッド
        /// </summary>
        protected override void DisposeCore(bool disposing)
        {
            if (disposing)
            {
                //リソースの作成で生成したインスタンスを破棄する
                this.TerminateInstance();
            }
            base.DisposeCore(disposing);
        }

        /// <summary>
        /// フォーム無効化を設定する
        /// </summary>
        public void SetFormDisable(Form form)
        {
            // フォームのクライアント領域画像を取得する（XP以外用）
            this.GetFormClientCaptureImageNotXp(form);

            // フォームのクライアント領域画像PictureBoxを作成する
            CreateFormClientImagePictureBox(form);

            // フォームを無効化する
            form.Enabled = false;
        }

        /// <summary>
        /// フォーム無効化を解除する
        /// </summary>
        public void SetFormEnable(Form form)
        {
            // キャプチャ画像を破棄する
            this.DisposeBitmap(this._captureImage);

            // フォームのクライアント領域画像PictureBoxを破棄する
            this.DisposeCapturePictureBox();

            // フォームを有効化する
            form.Enabled = true;
        }

        /// <summary>
        /// フォームのクライアント領域画像を取得する
        /// </summary>
        private void GetFormClientCaptureImage(Form form)
        {
            // Sized to the outer window because PW_ALL also draws the border and caption.
            Bitmap windowImage = new Bitmap(form.Width, form.Height);

            Graphics g1 = Graphics.FromImage(windowImage);
            // The Graphics can't be used while its device context is held, so ReleaseHdc comes
            // before Dispose.
            IntPtr hDc = g1.GetHdc();
            Win32.PrintWindow(form.Handle, hDc, Win32.PW_ALL);
            g1.ReleaseHdc(hDc);
            g1.Dispose();

            Rectangle windowRect = form.Bounds;
            // Zeroing X and Y turns the screen position into coordinates inside windowImage.
            windowRect.X = windowRect.Y = 0;
            Rectangle clientRect = form.ClientRectangle;
            // Assumes equal borders on the left and right, and equal borders on the top and bottom
            // below the caption. Example: an 816 by 489 window with an 800 by 450 client area and
            // a 23-pixel caption gives X = (816 - 800) / 2 = 8 and Y = (489 - 450 - 23) / 2 + 23 =
            // 31.
            Rectangle clientImageRect = new Rectangle(
                (windowRect.Width - clientRect.Width) / 2,
                (windowRect.Height - clientRect.Height - SystemInformation.CaptionHeight) / 2 + SystemInformation.CaptionHeight,
                clientRect.Width,
                clientRect.Height);

            this.CaptureImage = new Bitmap(form.ClientSize.Width, form.ClientSize.Height);
            g1 = Graphics.FromImage(this.CaptureImage);
            // Copies the clientImageRect part of the window image onto the whole client-sized
            // bitmap at one-to-one pixel scale.
            g1.DrawImage(windowImage, form.ClientRectangle, clientImageRect, GraphicsUnit.Pixel);
            g1.Dispose();

            this.DisposeBitmap(windowImage);
        }

        /// <summary>
        /// フォームのクライアント領域画像を取得する（XP以外用）
        /// </summary>
        private void GetFormClientCaptureImageNotXp(Form form)
        {
            this.CaptureImage = new Bitmap(form.ClientSize.Width, form.ClientSize.Height);
            Graphics g1 = Graphics.FromImage(this.CaptureImage);
            IntPtr hDc = g1.GetHdc();
            // PrintWindow asks the window to paint itself into the bitmap's device context instead
            // of reading pixels from the screen.
            CgFormDisableCapture.Win32.PrintWindow(form.Handle, hDc, CgFormDisableCapture.Win32.PW_CLIENT_ONLY);
            g1.ReleaseHdc(hDc);
            g1.Dispose();
        }

        /// <summary>
        /// フォームのクライアント領域画像PictureBoxを作成する
        /// </summary>
        private void CreateFormClientImagePictureBox(Form form)
        {
            // The setter disposes any earlier overlay first, so repeated SetFormDisable calls
            // leave only one.
            this.CapturePictureBox = new PictureBox();
            // ClientRectangle starts at 0,0 in client coordinates, so the overlay covers the
            // client area exactly.
            this.CapturePictureBox.Bounds = form.ClientRectangle;
            this.CapturePictureBox.BackgroundImage = this.CaptureImage;
            form.Controls.Add(this.CapturePictureBox);
            // Raises the overlay above the form's existing controls so they sit hidden behind the
            // snapshot.
            this.CapturePictureBox.BringToFront();
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// キャプチャー画像
        /// </summary>
        private Bitmap CaptureImage
        {
            get
            {
                return this._captureImage;
            }
            set
            {
                Bitmap captureImage = value;
                this.DisposeBitmap(this._captureImage);
                this._captureImage = captureImage;
            }
        }

        /// <summary>
        /// キャプチャーPictureBox
        /// </summary>
        private PictureBox CapturePictureBox
        {
            get
            {
                return this._capturePictureBox;
            }
            set
            {
                PictureBox capturePictureBox = value;
                // Disposing a control also removes it from its parent's Controls collection, so
                // the old overlay leaves the form.
                this.DisposeCapturePictureBox();
                this._capturePictureBox = capturePictureBox;
            }
        }
        #endregion

        #region メソッド
        /// <summary>
        /// インスタンスを初期化する
        /// </summary>
        private void InitializeInstance()
        {
        }

        /// <summary>
        /// インスタンスを終了する
        /// </summary>
        private void TerminateInstance()
        {
            // キャプチャ画像を破棄する
            this.DisposeBitmap(this._captureImage);

            // キャプチャーPictureBoxを破棄する
            this.DisposeCapturePictureBox();
        }

        /// <summary>
        /// Pictureを破棄する
        /// </summary>
        private void DisposeCapturePictureBox()
        {
            if (CgInstanceUtil.IsAlived(this._capturePictureBox))
            {
                this._capturePictureBox.Dispose();
            }
            this._capturePictureBox = null;
        }

        /// <summary>
        /// Bitmapを破棄する
        /// </summary>
        private void DisposeBitmap(Bitmap bitmap)
        {
            if (CgInstanceUtil.IsAlived(bitmap))
            {
                bitmap.Dispose();
            }
            // Only the parameter is cleared; the caller's reference, such as _captureImage, still
            // points at the disposed bitmap.
            bitmap = null;
        }
        #endregion
    }
}
