/*
 * Opens the first camera, sets its exposure, acquires one image into a bitmap, saves it as a JPEG
 * and closes the camera. Each step is a lambda run in order inside nested try blocks, so Close
 * runs even after a failure, and the console then waits for a key.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using xiApi.NET;
using Image = System.Drawing.Image;

namespace xiAPI.NET_Capture_images_to_file
{
    class Program
    {
        static void Main(string[] args)
        {
            xiCam cam = new xiCam();
            // Filled through the out argument in takeImage, so saveImage must run after it.
            System.Drawing.Bitmap bmp = null;

            Action<Object> initilization = (object o) =>
            {
                Console.WriteLine("Openning first camera");
                ((xiCam)o).OpenFirst();

                Console.WriteLine("Setting exposure");
                //Setting exposure to 40000 microseconds (40 ms)
                ((xiCam)o).SetParam(PRM.EXPOSURE, 40000);
            };

            Action takeImage = () =>
            {
                cam.StartAcquisition();
                cam.GetImage(out bmp, 1000);
                cam.StopAcquisition();
            };

            // The relative path puts the file in the current working directory.
            Action saveImage = () => bmp.Save("test-screenShot.jpg", ImageFormat.Jpeg);

            Action finalization = () => cam.Close();

            try
            {
                // The inner finally closes the camera before the outer catch reports an error.
                try
                {
                    initilization(cam);

                    takeImage();
                    saveImage();
                }
                finally { finalization(); }
            }
            catch (Exception ex)
            {
                // Any step that throws skips the remaining steps but Close, and only the
                // message is printed.
                Console.WriteLine("ERR:  " + ex.Message);
            }
            finally { Console.WriteLine("Done"); Console.ReadKey(); }
        }
    }
}
