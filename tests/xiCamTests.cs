/*
 * Captures one frame at a chosen exposure and timeout, and stops and closes the camera in a
 * finally block, even when the read throws.
 */
using System;
using System.Drawing;
using Xunit;

namespace xiApi.NET.Tests
{
    public class xiCamTests
    {
        private static Bitmap Capture(int exposure, int timeout)
        {
            xiCam cam = new xiCam();
            cam.OpenFirst();
            cam.SetParam(PRM.EXPOSURE, exposure);
            cam.StartAcquisition();
            try
            {
                Bitmap image;
                cam.GetImage(out image, timeout);
                return image;
            }
            finally
            {
                cam.StopAcquisition();
                cam.Close();
            }
        }

        [Fact]
        public void LongerExposureGivesBrighterPixels()
        {
            using (Bitmap shorter = Capture(10000, 1000))
            using (Bitmap longer = Capture(40000, 1000))
            {
                // At column 320 the ramp gives 320*256*10000/(640*40000) = 32 for 10000 µs and 128
                // for 40000 µs.
                Assert.True(shorter.GetPixel(320, 0).R < longer.GetPixel(320, 0).R);
            }
        }

        [Fact]
        public void TimeoutShorterThanExposureThrows()
        {
            // 10 ms is 10000 µs, under the 40000 µs exposure, so the read times out.
            Assert.Throws<TimeoutException>(() => Capture(40000, 10));
        }
    }
}
