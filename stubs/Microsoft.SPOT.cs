// Stand-in for the .NET Micro Framework's Microsoft.SPOT, Microsoft.SPOT.Hardware and
// Microsoft.SPOT.IO libraries of the board, with only the members that SDCardTest calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Resources;

namespace Microsoft.SPOT
{
    public static class Debug
    {
        // On the board the line goes to the debugger's output.
        public static void Print(string text)
        {
            Console.WriteLine(text);
        }
    }

    public static class ResourceUtility
    {
        public static object GetObject(ResourceManager rm, Enum id)
        {
            return rm.GetObject(id.ToString());
        }
    }
}

namespace Microsoft.SPOT.Hardware
{
    public static class Utility
    {
        public static void SetLocalTime(DateTime dt)
        {
            // This machine's clock is the board's clock here, so it is left alone.
        }
    }
}

namespace Microsoft.SPOT.IO
{
    public class VolumeInfo
    {
        // Mounted volumes by name, each at its card folder.
        internal static readonly Dictionary<string, string> Mounted = new Dictionary<string, string>();

        public readonly string Name;
        public readonly long TotalSize;
        public readonly long TotalFreeSpace;
        public readonly string FileSystem;
        public readonly uint SerialNumber;
        public readonly int VolumeID;
        public readonly string VolumeLabel;
        public readonly string RootDirectory;

        public VolumeInfo(string volumeName)
        {
            if (!Mounted.TryGetValue(volumeName, out RootDirectory))
            {
                throw new IOException("Volume " + volumeName + " is not mounted");
            }
            DriveInfo drive = new DriveInfo(RootDirectory);
            Name = volumeName;
            TotalSize = drive.TotalSize;
            TotalFreeSpace = drive.TotalFreeSpace;
            FileSystem = drive.DriveFormat;
            VolumeLabel = Path.GetFileName(RootDirectory);
        }
    }
}
