/*
 * Loads one lottery game's draw history from a space-separated text file into arrays on the shared
 * Config object. It checks the values against the game's range limits and writes formatted copies
 * to the game's output folder. readNumbersHistory is the entry point: it creates the working
 * folders, seeds or restores the working file from a bundled copy, parses each row into
 * c.drawdate, c.nums, c.xball and c.xball2 from index 1, and then runs checkLimits and
 * printNumbers. update adds draws in one of two ways: it downloads the whole file from remoteSite,
 * or it takes a manual entry that updateInputValidate checks, updateInputConvert stores and
 * updateNewRowOutput appends. The instance fields are copies that do_Config takes from Config, so
 * later Config changes are only seen after do_Config runs again.
 */
namespace Lottery_C_Sharp
{
    using System;
    using System.IO;
    using System.Windows.Forms;
    using System.Net;

    public class ProcessNumbers
    {
        /// <summary>
        /// These three fields are static, so do_Config on any instance overwrites them for every
        /// instance. inputFolder and outputFolderGame are joined to file names by plain string
        /// concatenation.
        /// </summary>
        public static string appPath = "";
        public static string inputFolder="";
        public static string outputFolderGame="";
        /// <summary>
        /// Refreshed from Form1.seeSelectDraws after each load that reaches the printing step. When
        /// it is true and c.seeNoSelectDraws is false, readNumbersHistory offers the draw-count
        /// dialog.
        /// </summary>
        public bool seeSelectDraws = true;

        public string Game = "";
        public string inputFile = "";
        /// <summary>
        /// Numbers is how many main values each row holds and XBalls how many extra values follow
        /// them. The code reads one extra value into c.xball when XBalls is above 0 and a second
        /// into c.xball2 when it is above 1.
        /// </summary>
        public int Numbers;
        public int XBalls;
        /// <summary>
        /// Set to true at the start of each load and cleared by copyFile when the bundled source is
        /// missing. update and dates check it before they use the arrays.
        /// </summary>
        public bool inputFileFound;

        /// <summary>
        /// Set by readNumbersHistory when a row fails to parse or checkLimits reports a range
        /// error. While it is true, update refuses manual entry.
        /// </summary>
        public bool badData;

        /// <summary>
        /// Exact count of values that the manual-entry text must hold. After the count check, the
        /// first Numbers values become main balls and the next one or two become extra balls.
        /// </summary>
        public int UpdateInputSize;
        public int NumLimit;
        /// <summary>
        /// Draws whose index is above LastChangeDrawNumberCurr are checked against NumCurrLimit and
        /// XCurrLimit when those are below NumLimit and XLimit. Other draws are checked against
        /// NumLowLimit..NumLimit for main balls and 1..XLimit for extra balls.
        /// </summary>
        public int LastChangeDrawNumberCurr;
        public int NumLowLimit;
        public int XBallCurrLimit;

        public int XLimit;
        public int NumCurrLimit;
        public int XCurrLimit;

        /// <summary>
        /// Scratch row filled by updateInputValidate at indexes 1..Numbers, plus Numbers+1 and
        /// Numbers+2 for extra balls. updateInputConvert reads it back, so validation has to run
        /// just before conversion.
        /// </summary>
        public int[] check_nums = new int[21];
        public string remoteSite;

        private System.Random rnd;
        public Config c;
        private Translator t;

        /// <summary>
        /// The Config values are copied at once, so the object is ready for readNumbersHistory as
        /// soon as it is built.
        /// </summary>
        public ProcessNumbers(Config c)
        {
            this.c = c;
            this.do_Config();
        }

        /// <summary>
        /// appPath and inputFolder come from static Config members and the rest from the instance
        /// c. Calling this again re-reads every value and replaces the random generator.
        /// </summary>
        public void do_Config()
        {
            appPath = Config.appPath;
            inputFolder  = Config.inputFolder;
            this.Game  = c.Game;
            outputFolderGame = c.outputFolderGame;
            inputFile = c.inputFile;
            this.Numbers  = c.Numbers;
            this.XBalls  = c.XBalls;
            this.UpdateInputSize  = c.UpdateInputSize;
            this.NumCurrLimit  = c.NumCurrLimit;
            this.XCurrLimit  = c.XCurrLimit;
            this.remoteSite  = c.remoteSite;
            this.NumLimit  = c.NumLimit;
            this.LastChangeDrawNumberCurr  = c.LastChangeDrawNumberCurr;
            this.NumLowLimit  = c.NumLowLimit;
            this.XBallCurrLimit  = c.XBallCurrLimit;
            this.XLimit  = c.XLimit;

            this.rnd = new Random();
        }

        /// <summary>
        /// Splits rows on spaces and packs the tokens, so a run of spaces counts as one separator.
        /// A row holds the draw number, a date, Numbers main values, then the extra values. Example
        /// with Numbers = 5 and XBalls = 1: the row '1 X 3 14 22 35 41 7' sets drawdate[1] = X,
        /// nums[1,1..5] = 3, 14, 22, 35, 41 and xball[1] = 7.
        /// </summary>
        public void readNumbersHistory()
        {
            int i;
            int j;
            int k;
            String line;
            String[] s = new String [20];
            char[] delimiterChars = {' '};
            this.inputFileFound = true;


            // dstFolder starts as the folder and becomes the full working-file path once the
            // folder checks are done.
            string dstFolder = inputFolder;

            // src is the bundled copy under the startup folder; it is used to seed the working
            // file or restore it.
            string src = Application.StartupPath + "\\ProgramFiles\\Input Files\\" + this.inputFile;

            if (!Directory.Exists(dstFolder))
            {
                Directory.CreateDirectory(dstFolder);
            }

            if (!Directory.Exists(outputFolderGame))
            {
                Directory.CreateDirectory(outputFolderGame);
            }

            dstFolder += this.inputFile;


            // A missing working file is copied from src, and so is an existing file of zero
            // length. If src is absent, copyFile clears inputFileFound and parsing below is
            // skipped.
            if (!File.Exists(dstFolder))
            {
               copyFile(src, dstFolder);
            }
            else if (new System.IO.FileInfo(dstFolder).Length == 0)
                {
                    MessageBox.Show("The Powerball input file in the working folder\r\n\r\n'Documents\\Lottery Analyzer Expert CS'"+
                 "is reading empty.\r\n\r\n" +
                  "Now copying the initial input file from the application path.");
                    copyFile(src, dstFolder);
                }
            
               
            if (this.inputFileFound == true)
            {
                StreamReader reader = new StreamReader(dstFolder);
                string badRow = "";

                // Inside the loop c.draws is the index of the next row to store, starting at 1
                // because every array is indexed from 1. Example: three data rows leave it at 4,
                // and the decrement after the loop makes it 3.
                c.draws = 1;

                while ((line = reader.ReadLine()) != null)
                {
                    // Packing moves the non-empty tokens to the front, and the slots past them
                    // keep their old tokens. Example: '1  X' splits to '1', '', 'X' and becomes
                    // '1', 'X', 'X'.
                    s = line.Split(delimiterChars);

                    //get rid of spaces
                    int g = -1; for (i = 0; i < s.Length; i++) { if (s[i] != "") { g++; s[g] = s[i]; } }

                    // After packing, s[0] is empty only for a line made of spaces, so such lines
                    // are skipped along with blank lines and the header row.
                    if (line == "" || s[0] == "" || s[0] == "Draw") { continue; }

                    try
                    {
                        // s[0], the draw number written in the file, is not read. Indexes come
                        // from c.draws, so rows are numbered by their order in the file.
                        c.drawdate[c.draws] = s[1];
                        j = 2;
                        for (i = 1; i <= Numbers; i++)
                        {
                            k = System.Convert.ToInt32(s[j]);
                            c.nums[c.draws, i] = k;
                            j++;
                        }


                        // The extra values follow the last main value; with Numbers = 5 they sit
                        // at s[7] and s[8].
                        if (XBalls > 0)
                            c.xball[c.draws] = System.Convert.ToInt32(s[j]);
                        if (XBalls > 1)
                            c.xball2[c.draws] = System.Convert.ToInt32(s[j + 1]);
                    }
                    catch (Exception e) when (e is FormatException || e is OverflowException || e is IndexOutOfRangeException)
                    {
                        // A row that is not a number or is short a column stops the load and is
                        // reported below as bad data, by its text.
                        badRow = line;
                        break;
                    }

                    c.draws++;

                }

                reader.Close();
                // c.draws now holds the number of rows stored. A bad row breaks out before the
                // increment, so only the rows before it are counted.
                c.draws--;

                this.badData = false;
                // A parse failure takes precedence. checkLimits runs only when every row parsed,
                // and it returns the date of the first out-of-range draw or an empty string.
                string result = badRow;
                if (result == "")
                    result = this.checkLimits();

                if (result != "")
                {
                    // On bad data the method returns without printing or the draw-count prompt.
                    // The exception is when the user edits the file and asks to continue, which
                    // reloads from the start.
                    this.badData = true;

                    line = "The numbers history file for USA Powerball has\r\nout of range numbers for date\r\n\r\n " + result;
                    MessageBox.Show(line);

                    line = "Would you like to open the numbers\r\nhistory file now to make changes?";
                    if (MessageBox.Show(line, "Open numbers history file?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {

                        this.openInputFile();

                        line = "Would you like to continue with this\r\noption after making the changes?";
                        if (MessageBox.Show(line, "Open numbers history file?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            this.readNumbersHistory();
                            return;
                        }
                        else
                        {

                            return;
                        }

                    }
                    else
                    {
                        return;
                    }

                }
            }

            // Reached after a clean load, and also when parsing was skipped because the input file
            // was not found.
            this.printNumbers(c.draws, c.drawdate, c.nums, c.xball, c.xball2);

            // Answering No below clears Form1.seeSelectDraws, so later loads skip the prompt.
            // c.seeNoSelectDraws suppresses it on its own, which update uses before its reload.
            seeSelectDraws = Form1.seeSelectDraws;

            if (seeSelectDraws == true && !(c.seeNoSelectDraws))
            {

                line = "Select YES if you like to select how many draws to include in calculations?\r\n\r\n" +
"Select No just to use the default total draws." +
 " You will not see this prompt again for the rest of this session.";
                string title = "Select number of draws?";
                if (MessageBox.Show(line, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    this.selectDraws();
                else
                {
                    Form1.seeSelectDraws = false;

                    return;
                }

            }

            return;
        }


        /// <summary>
        /// Shows the dialog without blocking and pumps messages until its done flag turns true,
        /// sleeping Config.TASK_SLEEP between polls. The caller waits here while the form stays
        /// responsive.
        /// </summary>
        public void selectDraws()
        {
            Dialog_Select_Draws d = new Dialog_Select_Draws(this);

            d.Show();
            bool wait = d.done;
            while (wait == false)
            {
                Application.DoEvents();
                wait = d.done;

                d.Refresh();
                System.Threading.Thread.Sleep(Config.TASK_SLEEP);
            }

            return;

        }


        /// <summary>
        /// Draws a value in 1..NumCurrLimit; Random.Next excludes its upper bound, hence the +1. It
        /// redraws until the value differs from every main ball of draw i, and each redraw restarts
        /// the scan. Example: with NumCurrLimit = 5 and draw i holding 1, 2, 3, 4, the only
        /// possible result is 5.
        /// </summary>
        public int randomNumber(int i)
        {
            int work = 0;
            int low = 1;
            int high = NumCurrLimit + 1;
            work = rnd.Next(low, high);

            bool same = true;

            while (same == true)
            {
                same = false;
                for (int j = 1; j <= Numbers; j++)
                {
                    if (work == c.nums[i, j]) { work = rnd.Next(low, high); same = true; }
                }
            }

            return work;
        }

        /// <summary>
        /// Builds each draw as a row of text and stops at the first draw that has an out-of-range
        /// value. It writes that row and the last value appended to numbersrangetest.txt, then
        /// returns the draw's date. When no draw fails, the file is recreated empty and an empty
        /// string is returned.
        /// </summary>
        public String checkLimits()
        {
            string s;
            String result;
            int i, j;
            bool err;

            StreamWriter writer = new StreamWriter(outputFolderGame + "numbersrangetest.txt");

            result = "";
            for (i = 1; i <= c.draws; i++)
            {
                int temp = 0;
                err = false;
                string errorMessage = "";
                s = c.drawdate[i];

                for (j = 1; j <= Numbers; j++)
                {
                    if (c.nums[i, j] < 10) { s += " "; }
                    temp = c.nums[i, j];
                    s += "  " + Convert.ToString(c.nums[i, j]);
                    // Example: with NumLimit = 69, NumCurrLimit = 59 and LastChangeDrawNumberCurr
                    // = 100, the value 65 is rejected in draw 101 but accepted in draw 100.
                    if (NumCurrLimit < NumLimit && i > LastChangeDrawNumberCurr)
                    {
                        if (c.nums[i, j] < 1 || c.nums[i, j] > NumCurrLimit) { err = true; errorMessage = "1"; }
                    }
                    else
                    {
                        if (c.nums[i, j] < NumLowLimit || c.nums[i, j] > NumLimit) { err = true; errorMessage = "2"; }
                    }
                }



                if (XBalls > 0)
                {
                    if (c.xball[i] < 10) { s += " "; }
                    temp = c.xball[i];
                    s += "  " + Convert.ToString(c.xball[i]);
                    // In the else branch, an extra ball outside 1..XLimit is an error only for
                    // draws after LastChangeDrawNumberCurr, so older draws are not flagged. The
                    // second extra ball follows the same rule.
                    if (XCurrLimit < XLimit && i > LastChangeDrawNumberCurr)
                    {
                        if (c.xball[i] < 1 || c.xball[i] > XCurrLimit) { err = true; errorMessage = "3"; }
                    }
                    else
                    {
                        if (c.xball[i] < 1 || c.xball[i] > XLimit) { if (i > LastChangeDrawNumberCurr) { err = true; errorMessage = "4"; } }
                    }
                }

                if (XBalls > 1)
                {
                    if (c.xball2[i] < 10) { s += " "; }
                    temp = c.xball2[i];
                    s += "  " + Convert.ToString(c.xball2[i]);
                    if (XCurrLimit < XLimit && i > LastChangeDrawNumberCurr)
                    {
                        if (c.xball2[i] < 1 || c.xball2[i] > XCurrLimit) { err = true; errorMessage = "5"; }
                    }
                    else
                    {
                        if (c.xball2[i] < 1 || c.xball2[i] > XLimit)
                        {
                            if (i > LastChangeDrawNumberCurr)
                            {
                                MessageBox.Show(" i = " + i + "  LastChangeDrawNumberCurr = " + LastChangeDrawNumberCurr);
                                err = true;
                                errorMessage = "6";
                            }
                        }
                    }
                }



                // Only the first failing draw is written; the writer is closed before the early
                // return.
                if (err)
                {
                    MessageBox.Show("errorMessage = " + errorMessage);
                    writer.WriteLine(s + "    " + temp);

                    writer.Close();
                    result = c.drawdate[i];
                    return result;
                }

            }

            writer.Close();
            return result;
        }

        /// <summary>
        /// Writes the history to numberstest.txt using the arrays passed in rather than c. The
        /// padding lines up values under 10 and draw indexes under 10000. Example: draw 7 gets
        /// three extra spaces and draw 42 gets two.
        /// </summary>
        public void printNumbers(int draws, String[] drawdate, int[,] nums, int[] xball, int[] xball2)
        {
            string s;
            int i, j;

            StreamWriter writer = new StreamWriter(outputFolderGame + "numberstest.txt");


            s = "Draw  Date         1   2   3   4   5";
            if (Numbers > 5) { s += "   6"; }
            if (Numbers > 6) { s += "   7"; }
            if (XBalls > 0) { s += "  GB"; }
            if (XBalls > 1) { s += "  GB2"; }

            writer.WriteLine(s + "\r\n");

            for (i = 1; i <= draws; i++)
            {
                s = Convert.ToString(i) + "  ";
                if (i < 10) { s += " "; }
                if (i < 100) { s += " "; }
                if (i < 1000) { s += " "; }

                s += drawdate[i];
                for (j = 1; j <= Numbers; j++)
                {
                    if (nums[i, j] < 10) { s += " "; }
                    s += "  " + Convert.ToString(nums[i, j]);
                }

                if (XBalls > 0)
                {
                    if (xball[i] < 10) { s += " "; }
                    s += "  " + Convert.ToString(xball[i]);
                }
                if (XBalls > 1)
                {
                    if (xball2[i] < 10) { s += " "; }
                    s += "   " + Convert.ToString(xball2[i]);
                }
                writer.WriteLine(s);

            }
            writer.Close();
        }


        /// <summary>
        /// Fills the dialog with the game name, the draw count, and the date and balls of the last
        /// loaded draw, then shows it modally. Nothing is shown when the input file was not found.
        /// </summary>
        public void dates()
        {
            String mes;
            Dialog_Dates d = new Dialog_Dates(this);

            if (this.inputFileFound == true)
            {
                d.label1.Text = this.Game;
                d.textBox1.Text = c.draws.ToString();
                d.textBox2.Text = c.drawdate[c.draws];
                mes = "";
                for (int j = 1; j <= c.Numbers; j++)
                {
                    mes = mes + c.nums[c.draws, j] + "  ";
                }

                if (this.XBalls > 0)
                {
                    mes += "   " + c.xball[c.draws];
                }
                if (this.XBalls > 1)
                {
                    mes += "   " + c.xball2[c.draws];
                }
                
                d.textBox167.Text = mes;

                if (d.ShowDialog() == DialogResult.OK)
                {
                    d.Close();
                }
                else
                {

                    return;
                }

            }
            else
                return;

        }


        /// <summary>
        /// Returns true when the entry is rejected, after showing a message; false means check_nums
        /// holds a usable row. The checks run in this order: non-empty date and numbers, exact
        /// count, integer parse, range, duplicate main balls, then equal extra balls.
        /// </summary>
        public bool updateInputValidate(String Temp1, String Temp3)
        {

            int j, j1;
            String tempString;


            String[] Old_Nums = new String[20];

            char[] delimiterChars = { ' ' };
            int g;
            bool bad = false;


            if (Temp1 == "")
            {
                MessageBox.Show("You must enter a date. Please try again.");
                bad = true;
                return bad;
            }

            if (Temp3 == "")
            {
                MessageBox.Show("You must enter the numbers. Please try again.");
                bad = true;
                return bad;
            }
            Old_Nums = Temp3.Split(delimiterChars);
            // After packing, g is the index of the last non-empty token, so g + 1 values were
            // entered. Example: '3  14 22' gives g = 2, which is three values.
            g = -1; for (j = 0; j < Old_Nums.Length; j++) { if (Old_Nums[j] != "") { g++; Old_Nums[g] = Old_Nums[j]; } }


            if (g != this.UpdateInputSize - 1)
            {
                tempString = "You must enter exactly this many numbers:";
                tempString += " " + this.UpdateInputSize.ToString();
                tempString += ".\r\nPlease try again.";
                MessageBox.Show(tempString);
                return bad = true;

            }
            else
            {
                j1 = 0;

                // This loop only tests the parse; the values are converted below once every token
                // is known to be an integer.
                for (j = 0; j <= this.UpdateInputSize - 1; j++)
                {
                    try
                    {
                        int.Parse(Old_Nums[j1]);
                    }

                    catch
                    {
                        bad = true;

                        break;
                    }
                    j1++;
                }

                if (bad == true)
                {
                    MessageBox.Show("Please enter valid numbers. Please try again.");

                    return bad;
                }
            }


            j1 = 0;
            for (j = 1; j <= Numbers; j++)
            {
                this.check_nums[j] = System.Convert.ToInt32(Old_Nums[j1]);
                j1++;
            }

            if (this.XBalls > 0)
            {
                this.check_nums[Numbers+1] = System.Convert.ToInt32(Old_Nums[j1]);
                j1++;
                if (XBalls > 1)
                {
                    this.check_nums[Numbers+2] = System.Convert.ToInt32(Old_Nums[j1]);
                }
            }

            // Zero is allowed as a main ball only when Numbers is 20. Otherwise main balls must be
            // 1..NumCurrLimit and extra balls 1..XCurrLimit.
            int first = 1;
            if (Numbers == 20) first = 0;

            for (j = 1; j <= Numbers; j++)
            {
                if (this.check_nums[j] < first || this.check_nums[j] > NumCurrLimit) { bad = true; }
            }
            if (XBalls > 0)
            {
                j = this.check_nums[Numbers + 1];
                if ( j < 1 || j > XCurrLimit) bad = true;

                if (XBalls > 1)
                {
                    j = this.check_nums[Numbers + 2];
                    if (j < 1 || j > XCurrLimit) bad = true;
                }

            }

            if (bad == true)
            {

                MessageBox.Show("The entered numbers were out of range. Please try again.");

                bad = true;
                return bad;
            }


            // Compares every pair of main balls. Extra balls are compared only with each other, so
            // an extra ball may equal a main ball.
            for (j = 1; j <= Numbers; j++)
            {
                for (j1 = j + 1; j1 <= Numbers; j1++)
                {
                    if (this.check_nums[j] == this.check_nums[j1]) { bad = true; }
                }
            }
            if (bad == true)
            {

                MessageBox.Show("Some of the numbers were equal. Please try again.");

                bad = true;
                return bad;
            }

            if (this.XBalls > 1)
            {
                if (this.check_nums[Numbers + 1] == this.check_nums[Numbers + 2])
                {
                    MessageBox.Show("The Game balls were equal. Please try again.");

                    bad = true;
                    return bad;

                }
            }

            bad = false;

            return bad;

        }

        /// <summary>
        /// Stores the validated row as a new draw at c.draws + 1. After the main-ball loop j equals
        /// Numbers + 1, so the extra balls are read from the slots where updateInputValidate put
        /// them.
        /// </summary>
        public void updateInputConvert(String Temp1)
        {
            int j;


            c.draws++;
            c.drawdate[c.draws] = Temp1;

            for (j = 1; j <= this.Numbers; j++)
            {
                c.nums[c.draws, j] = this.check_nums[j];
            }
            if (this.XBalls > 0)
            {
                c.xball[c.draws] = this.check_nums[j];
                j++;
            }
            if (this.XBalls > 1)
            {
                c.xball2[c.draws] = this.check_nums[j];
            }
        }

        /// <summary>
        /// Opens path in append mode and adds only the row at c.draws, the one updateInputConvert
        /// just stored, with no header. The padding follows printNumbers, with wider gaps before
        /// the extra balls.
        /// </summary>
        public void updateNewRowOutput(string path)
        {
            int j;
            string s;

            System.IO.StreamWriter writer = new System.IO.StreamWriter(path, true);

            s = Convert.ToString(c.draws);

            if (c.draws < 10) { s += " "; }
            if (c.draws < 100) { s += " "; }
            if (c.draws < 1000) { s += " "; }

            s += "  " + c.drawdate[c.draws];


            for (j = 1; j <= Numbers; j++)
            {
                if (c.nums[c.draws, j] < 10) { s += " "; }
                s += "  " + Convert.ToString(c.nums[c.draws, j]);

            }

            if (XBalls > 0)
            {
                if (c.xball[c.draws] < 10) { s += " "; }
                s += "   " + Convert.ToString(c.xball[c.draws]);
            }
            if (XBalls > 1)
            {
                if (c.xball2[c.draws] < 10) { s += " "; }
                s += "    " + Convert.ToString(c.xball2[c.draws]);

            }

            writer.WriteLine(s);

            writer.Close();

        }

        /// <summary>
        /// Yes downloads the whole history file over the local copy. If the result has zero length,
        /// readNumbersHistory runs and restores the bundled file. No leads to manual entry, which
        /// is allowed only after a load that found the file and had no bad data.
        /// </summary>
        public void update()
        {


            String mes;
            string path;
            Dialog_Update_Numbers d = new Dialog_Update_Numbers(this);
            string Temp1, Temp3;
            // Set once a row has been added, so cancelling the dialog after that offers to open
            // the file.
            bool bad = false;

            path = inputFolder + this.inputFile;

            mes = @"Select Yes to update the numbers history file from the web." + "\r\n\r\n" +
           "If so, give it a minute to complete." + "\r\n\r\n" +
           "Select No to update manually.";
            string title = "Download from the web?";
            if (MessageBox.Show(mes, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    this.downloadFile(this.inputFile, inputFolder);
                }
                catch
                {
                    mes = "There was an error in downloading the file." + "\r\n\r\n" +
                    "Check your connection, try again, and then contact" + "\r\n" +
                    "support@helpdesk.example if the error persists.";
                    MessageBox.Show(mes);
                    return;
                }


                if (new System.IO.FileInfo(path).Length == 0)
                {
                    mes = "Your file did not download correctly. It is showing empty.";
                    MessageBox.Show(mes);
                    this.readNumbersHistory();
                    return;
                }


                mes = "Your file should be updated now.";
                MessageBox.Show(mes);
            }

            else
            {

                if (this.inputFileFound == true && this.badData == false)
                {
                    bool updCont = true;
                    while (updCont == true)
                    {
                        // Each pass shows the same dialog again, so a rejected entry returns the
                        // user to it for another try.
                        if (d.ShowDialog() == DialogResult.OK)
                        {
                            Temp1 = d.textBox2.Text;
                            Temp3 = d.textBox1.Text;
                        }
                        else if (bad == true)
                        {
                            this.openFileMessage();
                            d.Close();
                            updCont = false;
                            return;
                        }
                        else
                        {
                            d.Close();
                            updCont = false;
                            return;
                        }


                        if (this.updateInputValidate(Temp1, Temp3))
                        {
                            continue;
                        }
                        c.seeNoSelectDraws = true;
                        // The history is reloaded just before the append, so c.draws counts the
                        // rows already in the file and the new row gets the next index. Setting
                        // seeNoSelectDraws keeps readNumbersHistory from asking for a draw count,
                        // so the reload keeps all the rows.
                        this.readNumbersHistory();

                        this.updateInputConvert(Temp1);
                        this.updateNewRowOutput(path);
                        updCont = false;
                        bad = true;
                        mes = "Your numbers history file should be updated now.";
                        MessageBox.Show(mes);

                        mes = "Would you like to add some more numbers?";
                        title = "Add more numbers?";
                        if (MessageBox.Show(mes, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            updCont = true;
                        else
                        {
                            this.openFileMessage();
                        }
                    }
                    return;
                }

                else if (badData == true)
                {
                    badDataMessage();
                    return;

                }

                else

                {
                    inputFileNotFoundMessage();
                    return;
                }

            }
        }

        /// <summary>
        /// Lets the user view the file in the editor after adding rows.
        /// </summary>
        public void openFileMessage()
        {
            {
                string mes = "Would you like to open the numbers history file now to see the changes?";
                string title = "Open numbers history file?";
                if (MessageBox.Show(mes, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    this.openInputFile();
                }

            }
        }

        /// <summary>
        /// Points the user to numbersrangetest.txt, which checkLimits writes with the first failing
        /// row.
        /// </summary>
        public void badDataMessage()
        {
            String mes;
            mes = "The numbers history file has some bad data in it."+"\r\n\r\n"+
                "Check numbersrangetest.txt in folder" + "\r\n\r\n" +
                outputFolderGame+"\r\n\r\n"+
                "You can fix the errors by editing the numbers" + "\r\n" +
                "history file with the option"+"\r\n\r\n"+
                "'Open Numbers History File'" + "\r\n\r\n" +
                "or run update again and then download from the web.";
            MessageBox.Show(mes);
            return;
        }

        public void inputFileNotFoundMessage()
        {
            String mes;
            mes = "The numbers history file for this Game wasn't found" + "\r\n" +
                "in any expected location on this computer." + "\r\n\r\n" +
                "Please run the update for this Game again so you can"+"\r\n"+
                "download the file from the web.";
            MessageBox.Show(mes);

            return;
        }

        /// <summary>
        /// Fetches remoteSite + inputFile and writes the bytes to path\inputFile, overwriting any
        /// file there. TLS 1.2 is set on the process-wide ServicePointManager before the request.
        /// </summary>
        public void downloadFile(string inputFile, string path) {

            var uri = remoteSite + inputFile;

            var filename = path + "\\"+inputFile;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            using (WebClient client = new WebClient())
            {
                // DownloadData throws on failure before anything is written, so the old history
                // file stays, and update catches that with its own message. The success box below
                // only appears after a completed download.
                File.WriteAllBytes(filename, client.DownloadData(uri));
            }
            MessageBox.Show("Download finished.");
            }

        public void openInputFileMessage()
        {
        }


        /// <summary>
        /// Process.Start does not wait for Notepad to close, so the message box is what holds the
        /// caller until the user confirms editing is done. readNumbersHistory relies on that pause
        /// before it asks whether to reload.
        /// </summary>
        public void openInputFile()
        {
            string path = inputFolder + "\\" + this.inputFile;
            System.Diagnostics.Process.Start("Notepad.exe", "\"" + path + "\"");
            MessageBox.Show("Press OK when you are done viewing or editing.");

        }



        /// <summary>
        /// When src is missing, this clears inputFileFound and returns without creating dest, so
        /// readNumbersHistory skips parsing.
        /// </summary>
        public void copyFile(string src, string dest)
        {
            if (!File.Exists(src))
            {
                this.inputFileFound = false;
                MessageBox.Show("The requested file "+src+" was not found in any expected location.");

               return;
            }


            String line;


            // The copy goes line by line, so the destination always ends with a line break. The
            // reader and writer are closed even when the copy fails.
            using (StreamReader reader = new StreamReader(src))
            using (StreamWriter writer = new StreamWriter(dest))
            {
                while ((line = reader.ReadLine()) != null)
                {
                    writer.WriteLine(line);
                }
            }
        }
    }
}
