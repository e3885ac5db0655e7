/*
 * Mounts the SD card and prints its volume details and root file listing. It then times a
 * byte-by-byte read of one chosen file, printing each text line as it goes, and unmounts the card.
 * Mounting must come before the volume and directory calls, and the stream is closed before
 * unmounting.
 */
using System;
using System.Text;
using Microsoft.SPOT;
using Microsoft.SPOT.Hardware;
using GHI.Premium.Hardware;
using GHI.Premium.IO;
using System.IO;
using Microsoft.SPOT.IO;

namespace SDCardTest
{


    public class Program
    {
        static public StreamReader streamReader;
        static public FileStream filestreamReader;

        /// <summary>
        /// Timestamps bracket the read, so the format keeps milliseconds, with fields separated by
        /// semicolons.
        /// </summary>
        public static string TimeNowMilliSeconds()
        {
            return System.DateTime.Now.ToString("MMM dd, yyyy; HH:mm:ss.fff;");
        }

        public static void Main()
        {
            // Copies the hardware clock into system time so that DateTime.Now and the printed
            // timestamps are meaningful.
            Utility.SetLocalTime(RealTimeClock.GetTime());
            Debug.Print("\r\n" + System.DateTime.Now.ToString() + " Starting Program ...\r\n");
            PersistentStorage SDCard = new PersistentStorage("SD");
            SDCard.MountFileSystem();

            //GET VOLUME INFORMATION AND PRINT LISTING OF FILES ON CARD TO TEST SD MODULE

            VolumeInfo volume = new VolumeInfo("SD");
            Debug.Print("Volume Name:           " + volume.Name.ToString());
            Debug.Print("Volume Total Size:     " + volume.TotalSize.ToString());
            Debug.Print("Volume Free Space:     " + volume.TotalFreeSpace.ToString());
            Debug.Print("Volume File System:    " + volume.FileSystem.ToString());
            Debug.Print("Volume Serial Num:     " + volume.SerialNumber.ToString());
            Debug.Print("Volume ID:             " + volume.VolumeID.ToString());
            Debug.Print("Volume Label:          " + volume.VolumeLabel.ToString());
            Debug.Print("Volume Root Dir:       " + volume.RootDirectory.ToString());

            // The index order of this array is what FileIndex below selects from.
            string[] files = Directory.GetFiles(volume.RootDirectory);

            for (int i = 0; i < files.Length; i++)
            {
                FileInfo file = new FileInfo(files[i]);
                Debug.Print(i + "  File name: " + files[i] + "   Creation Date = " + file.CreationTime + "  Length = " + file.Length);
            }

            //SD CARD READ SPEED TEST
            int FileIndex = 164; // File number to use
            int BytesTotal = 0;
           
            //Open and Read File on SD Card Testing with FileStream from MFDN
            filestreamReader = new FileStream(files[FileIndex], FileMode.Open, FileAccess.Read);
            FileInfo file1 = new FileInfo(files[FileIndex]);
            Debug.Print("Reading File name: " + files[FileIndex] + "   Creation Date = " + file1.CreationTime + "  Length = " + file1.Length);
            int Val = 0;
            byte[] barr = new byte[1];
            char[] carr = new char[1];
            StringBuilder sb = new StringBuilder("");
            Debug.Print("Start FileStream Read " + TimeNowMilliSeconds());
            // ReadByte returns -1 at end of file, which ends the loop; a zero byte in the file
            // also stops it early.
            do
            {
                try
                {
                    Val = filestreamReader.ReadByte();
                    // This also counts the final -1 read, so at end of file the total is one more
                    // than the file length.
                    BytesTotal += 1;
                    barr[0] = (byte)Val;
                    carr = Encoding.UTF8.GetChars(barr);
                    if (Val != 10)
                    {
                        sb.Append(carr[0]);
                    }
                    else
                    {
                        // On a newline, this drops the character before it, such as the carriage
                        // return of a CRLF line, before printing. On an empty buffer it throws,
                        // and the catch below reports it.
                        sb.Remove(sb.Length - 1, 1);
                        Debug.Print(sb.ToString());
                        sb.Remove(0, sb.Length);
                    }
                }
                catch
                {
                    Debug.Print("filestream Read error");
                }
                
            } while (Val > 0);
            Debug.Print("End FileStream Read " + TimeNowMilliSeconds());
            Debug.Print("Bytes Read = " + BytesTotal.ToString());
            
            filestreamReader.Close();

            //Unmount SD Card
            SDCard.UnmountFileSystem();

        }
    }
}   
