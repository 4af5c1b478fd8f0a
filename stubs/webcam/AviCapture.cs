// Stand-in for the webcam capture (Video for Windows, avicap32) that the agent's webcam request and
// the manager's webcam option use. No capture device is reached from here: the capture is never
// compatible and gives no image, the callers' "no camera" path (the option stays off, the webcam
// details go out without an image).
namespace RalleZa.Service.Configuration
{
    public static class AviCapture
    {
        /// <summary>Whether a capture device can be used; never here.</summary>
        public static bool IsCompatible()
        {
            return false;
        }

        /// <summary>The captured image as the webcam details carry it; null, as no camera is there.</summary>
        public static byte[] GetImageArray()
        {
            return null;
        }
    }
}
