/*
 * Implements the shared ILog interface for Android, whose WriteLine body is empty; a private
 * helper appends one line per call to fenlazo.log in the public Downloads directory, catching any
 * failure.
 */
using Android.OS;
using System;
using System.IO;

namespace FENLAZO.Droid.Ble
{
    public class Log : FENLAZO.Ble.ILog
    {
        void FENLAZO.Ble.ILog.WriteLine(string tag, string log)
        {
        }

        private void Write2File(string log)
        {
            try
            {  
                string LogPath = global::Android.OS.Environment.GetExternalStoragePublicDirectory(global::Android.OS.Environment.DirectoryDownloads).AbsolutePath;

                LogPath += "/fenlazo.log";

                if (!File.Exists(LogPath))
                {
                    File.Create(LogPath).Dispose();
                }

                using (StreamWriter streamWriter = File.AppendText(LogPath))
                {
                    streamWriter.WriteLine(log);
                }
            }
            catch (Exception e)
            {
                // Any exception, such as an unwritable path, is printed to the console and
                // swallowed, so the caller never sees it.
                System.Console.WriteLine(e.Message);
            }
        }
    }
}
