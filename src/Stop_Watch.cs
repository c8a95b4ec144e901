/*
 * Times an operation with a Stopwatch and reports the elapsed time in several forms. It can show
 * minutes and seconds in a message box, return that text, return whole seconds, or show days,
 * hours, minutes and seconds. startWatch must run before any stop method, because each one reads
 * the watch it creates.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using ComboBox = System.Windows.Forms.ComboBox;


namespace Lottery_C_Sharp
{
    class Stop_Watch
    {
        public Stopwatch watch;

        public void startWatch()
        {
            // A new watch is made on each start, so any earlier timing is discarded.
            watch = Stopwatch.StartNew();
        }

        public void stopWatch()
        {
            watch.Stop();
            double elapsed = watch.ElapsedMilliseconds / 1000.0;

            // Both parts are truncated: 125.7 seconds shows as 2 minutes and 5 seconds.
            int minutes = (int)(elapsed / 60);
            int seconds = (int)(elapsed % 60);
     
            MessageBox.Show("Total time for this operation = " + minutes.ToString() + " minutes and " + seconds.ToString() + " seconds");
        }

        public string stopWatch_str()
        {
            watch.Stop();
            double elapsed = watch.ElapsedMilliseconds / 1000.0;

            int minutes = (int)(elapsed / 60);
            int seconds = (int)(elapsed % 60);

            string text = "Total time for this operation = " + minutes.ToString() + " minutes and " + seconds.ToString() + " seconds";
            MessageBox.Show(text);

            return text;
        }

        public string stopWatch_sec()
        {
            string text;

            watch.Stop();
            // Math.Round rounds halves to even by default, so 2.5 seconds gives 2 and 3.5 gives 4.
            text = ((int)Math.Round((watch.ElapsedMilliseconds / 1000.0))).ToString();

            return text;
        }

        public void stopWatch_All()
        {
            watch.Stop();
            double elapsed = (watch.ElapsedMilliseconds / 1000.0);

            int minutes = (int)(elapsed / 60);
            // For 90061 seconds this gives 1501 minutes, 25 hours and 1 day, then the remainders
            // give 1 hour, 1 minute and 1 second.
            int hours = (minutes / 60);
            int days = (hours / 24);

            int hours2 = (hours % 24);
            int minutes2 = (minutes % 60);
            int seconds2 = (int)(elapsed % 60);

            MessageBox.Show("Total time for this operation = \r\n\r\n" + days.ToString() + " days\r\n\r\n" + hours2.ToString() + " hours\r\n\r\n" + minutes2.ToString() + " minutes" + "\r\n\r\n" + seconds2.ToString() + " seconds");
        }

        /// <summary>
        /// Returns whole seconds, truncated, without showing a message box.
        /// </summary>
        public int stopWatch_Thread()
        {
            double elapsed;
            double seconds;
            
            watch.Stop();
            elapsed = watch.ElapsedMilliseconds;
            seconds = elapsed / 1000.0;
  
            return (int)seconds;
        }

    }
}
