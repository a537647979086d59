namespace xiApi.NET
{
    /// <summary>Names of the camera parameters that xiCam.SetParam takes.</summary>
    public static class PRM
    {
        /// <summary>Exposure time in microseconds.</summary>
        public const string EXPOSURE = "exposure";
    }
}
