// Stand-in for the camera device and its driver, which these machines lack. One camera is
// attached. It keeps the parameters it is given by name; a frame takes the exposure time to
// arrive and is computed: a left-to-right gray ramp that brightens with the exposure.
using System;
using System.Collections.Generic;
using System.Threading;

namespace xiApi.NET
{
    /// <summary>Stand-in for the attached camera and its driver.</summary>
    internal class CameraDevice
    {
        private readonly Dictionary<string, int> parameters = new Dictionary<string, int>
        {
            { PRM.EXPOSURE, 10000 }
        };
        private bool acquiring;

        public const int Width = 640;
        public const int Height = 480;

        /// <summary>Opens the camera at index; only index 0 is attached.</summary>
        public static CameraDevice Open(int index)
        {
            if (index != 0)
            {
                throw new InvalidOperationException("No camera at index " + index);
            }
            return new CameraDevice();
        }

        public void SetParam(string name, int value)
        {
            parameters[name] = value;
        }

        public void Start()
        {
            acquiring = true;
        }

        public void Stop()
        {
            acquiring = false;
        }

        public void Close()
        {
            acquiring = false;
        }

        /// <summary>Waits the exposure time, up to timeout milliseconds, and gives the frame's pixels.</summary>
        public byte[] ReadFrame(int timeout)
        {
            if (!acquiring)
            {
                throw new InvalidOperationException("Cannot read a frame: acquisition is not started");
            }
            int exposure = parameters[PRM.EXPOSURE];
            if (timeout * 1000L < exposure)
            {
                Thread.Sleep(timeout);
                throw new TimeoutException("No frame within " + timeout + " ms");
            }
            Thread.Sleep(exposure / 1000);
            byte[] pixels = new byte[Width * Height];
            for (int x = 0; x < Width; x++)
            {
                // 40 ms spans the ramp from black to white; longer exposures stop at 255.
                byte value = (byte)Math.Min(255, x * 256L * exposure / (Width * 40000L));
                for (int y = 0; y < Height; y++)
                {
                    pixels[y * Width + x] = value;
                }
            }
            return pixels;
        }
    }
}
