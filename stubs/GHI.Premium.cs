// Stand-in for the GHI Premium board's GHI.Premium.Hardware and GHI.Premium.IO libraries,
// with only the members that SDCardTest calls. The SD card is the folder named by SD_CARD.
using System;
using System.IO;
using Microsoft.SPOT.IO;

namespace GHI.Premium.Hardware
{
    public static class RealTimeClock
    {
        public static DateTime GetTime()
        {
            return DateTime.Now;
        }
    }
}

namespace GHI.Premium.IO
{
    public class PersistentStorage
    {
        private readonly string deviceId;
        private readonly string folder;

        public PersistentStorage(string deviceId)
        {
            string card = Environment.GetEnvironmentVariable("SD_CARD");
            if (!Directory.Exists(card))
            {
                throw new IOException("No " + deviceId + " card: set SD_CARD to the card's folder");
            }
            this.deviceId = deviceId;
            folder = Path.TrimEndingDirectorySeparator(Path.GetFullPath(card));
        }

        public void MountFileSystem()
        {
            VolumeInfo.Mounted[deviceId] = folder;
        }

        public void UnmountFileSystem()
        {
            VolumeInfo.Mounted.Remove(deviceId);
        }
    }
}
