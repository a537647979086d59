using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace xiApi.NET
{
    /// <summary>A camera: opened, set by named parameters, then read frame by frame.</summary>
    public class xiCam
    {
        private CameraDevice device;

        /// <summary>Opens the first camera attached.</summary>
        public void OpenFirst()
        {
            device = CameraDevice.Open(0);
        }

        /// <summary>Hands a named parameter, one of PRM, to the open camera.</summary>
        public void SetParam(string prm, int val)
        {
            device.SetParam(prm, val);
        }

        /// <summary>Starts the camera delivering frames.</summary>
        public void StartAcquisition()
        {
            device.Start();
        }

        /// <summary>Stops the camera delivering frames.</summary>
        public void StopAcquisition()
        {
            device.Stop();
        }

        /// <summary>
        /// Waits up to timeout milliseconds for the next frame and gives it as an 8-bit gray bitmap
        /// of the sensor's size.
        /// </summary>
        public void GetImage(out Bitmap image, int timeout)
        {
            byte[] pixels = device.ReadFrame(timeout);
            image = new Bitmap(CameraDevice.Width, CameraDevice.Height, PixelFormat.Format8bppIndexed);
            ColorPalette palette = image.Palette;
            for (int i = 0; i < 256; i++)
            {
                palette.Entries[i] = Color.FromArgb(i, i, i);
            }
            image.Palette = palette;
            Rectangle all = new Rectangle(Point.Empty, image.Size);
            BitmapData data = image.LockBits(all, ImageLockMode.WriteOnly, image.PixelFormat);
            for (int y = 0; y < image.Height; y++)
            {
                Marshal.Copy(pixels, y * image.Width, data.Scan0 + y * data.Stride, image.Width);
            }
            image.UnlockBits(data);
        }

        /// <summary>Closes the camera, if it was opened; this also stops acquisition.</summary>
        public void Close()
        {
            device?.Close();
        }
    }
}
