/*
 * Holds one lottery game's settings and draw data, and moves that data between a per-user SQLite
 * store, delimited text files and a WinForms dialog. Constructing a Config clears the draw arrays,
 * creates the user folders and then calls do_Config, which calls readConfigDB. readConfigDB builds
 * a DataOps in "Config" mode to fill the options array by column position, and do_Config then
 * parses those strings into typed fields. DataOps picks one database file per mode and copies a
 * seed copy from the program folder when the user copy is missing; each query method opens and
 * closes the shared connection itself. CSV text becomes a DataTable through NewDataTable, and
 * SaveDataTable writes such a table into a draw table it creates on demand.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;
using System.Resources;
using System.Linq;

namespace Lottery_C_Sharp
{
    /// <summary>
    /// Per-game settings and the fixed-size draw arrays that other code fills. One instance is
    /// built for one game name and is passed to DataOps, CsvImport and others as their shared
    /// state.
    /// </summary>
    public class Config
    {

        /// <summary>
        /// Set only by setCulture, as the current and target culture identifiers joined by a
        /// vertical bar.
        /// </summary>
        public string languagePair;

        // Machine's architecture.
        public const bool ARCH_SSE2 = true;
        public const bool ARCH_SSE = false;
        public const bool ARCH_IA32 = false;


        public const bool TEST = false;
        // Limit maximum execution time for each algorithm.
        public const bool PROGRESS_MAX_TIME = false;
        // Sleeping time between ticks.
        public const int TASK_SLEEP = 50;

        /// <summary>
        /// Upper bound on stored draws. Each per-draw array below is sized DRAWS_LIMIT + 1, so
        /// indexes 0 through 20000 are valid.
        /// </summary>
        public const int DRAWS_LIMIT = 20000;

        /// <summary>
        /// The user's documents folder. Every path below is built from it with backslash
        /// separators.
        /// </summary>
        public static string documents = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        public static string appPath = documents + "\\Lottery Analyzer Expert International";
        public static string inputFolder = appPath + "\\Input Files\\";
        public static string outputFolder = appPath + "\\Results Files\\";
        /// <summary>
        /// DataOps builds the same database path on its own from the same pieces, so the two must
        /// change together.
        /// </summary>
        public static string databaseFolder = appPath + "\\database\\";

        public string targetLanguage = "";
        public string currentLanguage = "English";
        public string currentCulture = "en";
        public string targetCulture = "";
        public bool doTranslate = true;
        public string appPathAll = documents + "\\Lottery Numbers All";
        /// <summary>
        /// Read from the application settings, with a built-in default when the key is absent.
        /// </summary>
        public string remoteSite = ConfigurationManager.AppSettings["remoteSite"] ?? "http://lottery-numbers.example/numbers/";

        public string Game = "";
        public int Numbers;


        public int XBalls;

        public int NumLimit;
        public int XLimit;

        public int NumCurrLimit;
        public int XBallCurrLimit;
 
        public int XBallPrevLimit;


        public int NumLowLimit;

        public int NumsSortRange;
        /// <summary>
        /// Static, so every Config instance shares one value, and each do_Config call overwrites it
        /// for all of them.
        /// </summary>
        public static int XBallSortRange = 0;

        /// <summary>
        /// Not read from the options table; it keeps this default unless other code assigns it.
        /// </summary>
        public int RankRowsToAvg = 100;

        public int GameBalls;
        public string GameBallName;
        public int RandomLimit;
        public string Combos = "";

        /// <summary>
        /// Becomes true when readConfigDB finishes without an exception, even if no row matched the
        /// game.
        /// </summary>
        public bool GameFound = false;

        public int LastChangeDrawNumber;
        public int LastChangeDrawNumberPrev;
        public int LastChangeDrawNumberCurr;
        /// <summary>
        /// do_Config copies this into XBallCurrLimit, so the two hold the same number after
        /// configuration.
        /// </summary>
        public int XCurrLimit;
        public int NumsFilter;
        public int XBallFilter;

        public int CombosTrimMax;
        public int CheckMatchesInputSize;
        public int UpdateInputSize;

        public int GamePickSize;
        public int CombosFilesLimit;
        public string outputFolderGame = "";

        public string inputFile = "";
        public string filesPrefix = "";

        public int DrawsPerWeek;

        public string combosAllZip = "";
        public string combosAllFolder = "";

        public string Gameball_HDR = "";

        public string[] drawdate = new string[DRAWS_LIMIT + 1];
        /// <summary>
        /// One row per draw, with up to 21 number slots per row.
        /// </summary>
        public int[,] nums = new int[DRAWS_LIMIT + 1, 21];
        public int[] xball = new int[DRAWS_LIMIT + 1];
        public int[] xball2 = new int[DRAWS_LIMIT + 1];
        /// <summary>
        /// Count of draws loaded; clearArrays resets it to zero.
        /// </summary>
        public int draws;

        public string matchesOption;

        public bool inputFileFound = false;
        public bool badData = false;
        public bool seeNoSelectDraws = false;

        /// <summary>
        /// Number of leading columns copied from a Config table row into options, indexes 0 to 32.
        /// </summary>
        public const int OPTIONS_SIZE = 33;
        public string[] options = new string[OPTIONS_SIZE];
        private Translator t;

        /// <summary>
        /// Constructor.
        /// </summary>
        public Config(string game)
        {
            // Runs first, so draws is zero and the arrays are empty before any loading.
            clearArrays();

            // Create folders if there this don't exist.
            initFolders();
            do_Config(game);

        }

        /// <summary>
        /// Call after currentLanguage and targetLanguage are set. doTranslate is only ever switched
        /// off here, never back on, so once the two cultures match it stays false for this
        /// instance.
        /// </summary>
        public void setCulture()
        {
            currentCulture = Translator.LanguageEnumToIdentifier(currentLanguage);

            targetCulture = Translator.LanguageEnumToIdentifier(targetLanguage);

            languagePair = currentCulture + "|" + targetCulture;

            if (currentCulture == targetCulture) doTranslate = false;
        }

        /// <summary>
        /// Maps options by position: the Config table's column order must match these indexes.
        /// Convert.ToInt32 throws FormatException on non-numeric text and returns 0 for a null
        /// string. Nothing here catches, so a bad value ends the constructor with an exception. If
        /// no row matched the game, options still hold nulls, and every numeric field becomes 0.
        /// </summary>
        public void do_Config(string game)
        {

            readConfigDB(game);

            Game = options[0];
            Console.WriteLine("Config Game = " + Game);
            Numbers = System.Convert.ToInt32(options[1]);

           
            XBalls = System.Convert.ToInt32(options[2]);

            NumLimit = System.Convert.ToInt32(options[3]);
            XLimit = System.Convert.ToInt32(options[4]);

            NumCurrLimit = System.Convert.ToInt32(options[5]);
            XCurrLimit = System.Convert.ToInt32(options[6]);

            XBallPrevLimit = System.Convert.ToInt32(options[7]);

            NumLowLimit = System.Convert.ToInt32(options[8]);

            NumsSortRange = System.Convert.ToInt32(options[9]);
            XBallSortRange = System.Convert.ToInt32(options[10]);

            LastChangeDrawNumber = System.Convert.ToInt32(options[11]);
            LastChangeDrawNumberPrev = System.Convert.ToInt32(options[12]);
            LastChangeDrawNumberCurr = System.Convert.ToInt32(options[13]);

            NumsFilter = System.Convert.ToInt32(options[14]);
            XBallFilter = System.Convert.ToInt32(options[15]);

            CombosTrimMax = System.Convert.ToInt32(options[17]);

            GameBalls = System.Convert.ToInt32(options[18]);
            RandomLimit = System.Convert.ToInt32(options[19]);

            GameBallName = options[20];

            // Ends with a backslash so callers can append a file name directly.
            outputFolderGame = outputFolder + options[21] + "\\";
            inputFile = options[22];
            filesPrefix = options[23];
            combosAllZip = options[24];
            // Relative to the input folder, unlike combosAllZip, which is kept exactly as stored.
            combosAllFolder = inputFolder + options[25];





            CheckMatchesInputSize = System.Convert.ToInt32(options[26]);
            UpdateInputSize = System.Convert.ToInt32(options[27]);

            Combos = options[28];

            CombosFilesLimit = System.Convert.ToInt32(options[29]);

            DrawsPerWeek = System.Convert.ToInt32(options[30]);

            Gameball_HDR = options[31];

            GamePickSize = System.Convert.ToInt32(options[32]);

            // Alias kept in step with XCurrLimit from options[6].
            XBallCurrLimit = XCurrLimit;
        }


        /// <summary>
        /// Any exception is logged and swallowed: a missing seed database, a table with fewer than
        /// OPTIONS_SIZE columns, and so on. GameFound then stays false, but do_Config still goes on
        /// to parse whatever options hold. A query that matches no row throws nothing, so GameFound
        /// still becomes true.
        /// </summary>
        public void readConfigDB(string game)
        {
            try
            {

                DataOps d = new DataOps(this, "Config");

                d.dbQueryConfig("Config", game, OPTIONS_SIZE);

                GameFound = true;
            }
            catch
            {
                Console.WriteLine("Error in Config readConfigDB ... ");
            }
        }
        /// <summary>
        /// Creates each folder only when it is missing. appPath is checked first, because the other
        /// three folders sit inside it.
        /// </summary>
        public void initFolders()
        {
            if (!Directory.Exists(appPath))
            {
                Directory.CreateDirectory(appPath);
            }
            if (!Directory.Exists(inputFolder))
            {
                Directory.CreateDirectory(inputFolder);
            }
            if (!Directory.Exists(outputFolder))
            {
                Directory.CreateDirectory(outputFolder);
            }

            if (!Directory.Exists(databaseFolder))
            {
                Directory.CreateDirectory(databaseFolder);
            }

        }

        /// <summary>
        /// Sets draws to 0 and blanks every draw date. It also zeroes both extra-ball arrays and
        /// the first eight number slots of each draw.
        /// </summary>
        public void clearArrays()
        {
            draws = 0;
            for (int i = 0; i <= DRAWS_LIMIT; ++i)
            {
                drawdate[i] = "";
                for (int x = 0; x < 8; ++x)
                {
                    nums[i, x] = 0;
                }
                xball[i] = 0;
                xball2[i] = 0;
            }
        }

        /// <summary>
        /// Copies text line by line, so every written line ends with the writer's newline,
        /// including a last line that had none. An existing dest is overwritten. A missing src sets
        /// inputFileFound to false and shows a message box; this method never sets it to true.
        /// </summary>
        public void copyFile(string src, string dest)
        {
            if (!File.Exists(src))
            {
                inputFileFound = false;
                MessageBox.Show("The requested file " + src + " was not found in any expected location.");
                return;
            }

            string line = "";
            using (StreamReader reader = new StreamReader(src))
            using (StreamWriter writer = new StreamWriter(dest))
            {
                while ((line = reader.ReadLine()) != null)
                    writer.WriteLine(line);
            }
        }

    }

    /// <summary>
    /// Import a data file (.csv) to a DataTable.
    /// </summary>
    public class CsvImport
    {
        /// <summary>
        /// Static, so every CsvImport shares the Config from the most recent constructor call.
        /// </summary>
        public static AnalysisMethods a;
        public static Config c;

        public CsvImport(Config cfg)
        {
            // NewDataTable is static but reads c.Numbers, so a CsvImport must be constructed
            // before it is called, or c is null and the call throws.
            c = cfg;
        }
        ~CsvImport()
        {
        }

        /// <summary>
        /// The first record decides the columns. With field names, each field becomes a column name
        /// and the record is not stored. Otherwise the columns are "Header" plus numbered columns,
        /// and the record is stored as the first data row. Every later record is added as a row. A
        /// record with more fields than there are columns makes Rows.Add throw; a shorter one
        /// leaves the remaining cells empty.
        /// </summary>
        public static DataTable NewDataTable(string fileName,
                        string delimiters,
                        bool firstRowContainsFieldNames)
        {

            DataTable dtbl = new DataTable();

            using (Microsoft.VisualBasic.FileIO.TextFieldParser parser = new Microsoft.VisualBasic.FileIO.TextFieldParser(fileName))
            {
                parser.SetDelimiters(delimiters);
                int rows = 0;

                if (!parser.EndOfData)
                {
                    //Process row
                    string[] fields = parser.ReadFields();
                    // An empty first field is replaced by a single space, both as a header name
                    // and as a stored value.
                    if (fields[0] == "") fields[0] = " ";
                    string s = "";
                    rows++;

                    int fldnbr = 1;
                    // Numbering starts at 0 only for a game with 20 numbers. With 7 fields and
                    // Numbers 6 the columns are Header and Col 1 to Col 6; with 21 fields and
                    // Numbers 20 they are Header and Col 0 to Col 19.
                    if (c.Numbers == 20) fldnbr = 0;

                    for (int i = 0; i < fields.Count(); ++i)
                    {
                        s += fields[i] + " ";
                        if (firstRowContainsFieldNames)
                        {
                            dtbl.Columns.Add(fields[i]);
                        }
                        else
                        {
                            if (i == 0)
                            {
                                dtbl.Columns.Add("Header");
                            }
                            else
                            {
                                dtbl.Columns.Add("Col " + fldnbr);
                                fldnbr++;
                                // Lets the window process pending messages while the columns are
                                // added.
                                Application.DoEvents();
                            }
                        }
                    }
                    rows++;
                    if (!firstRowContainsFieldNames)
                    {
                        dtbl.Rows.Add(fields);
                    }
                }

                while (!parser.EndOfData)
                {
                    //Process row
                    dtbl.Rows.Add(parser.ReadFields());
                }
                return dtbl;
            }
        }

    }

    /// <summary>
    /// Opens one of six SQLite files chosen by a mode string, and offers query, insert and
    /// bulk-save helpers on that connection. Every helper opens con at its start and closes it
    /// before returning, so calls must not overlap on one instance.
    /// </summary>
    class DataOps
    {

        // DataBase (.db)
        public SQLiteConnection con;
        public SQLiteCommand cmd;
        /// <summary>
        /// Select command behind the adapter in SaveDataTable.
        /// </summary>
        public SQLiteCommand cmd2 = null;
        public SQLiteDataAdapter adapter;

        static public string appPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Lottery Analyzer Expert International";
        static public string dbPath = appPath + "\\database\\";
        /// <summary>
        /// Seed databases shipped beside the executable; check_DB_Paths copies from here.
        /// </summary>
        static public string appStart_DB_Path = Application.StartupPath + "\\database\\";

        public string dbConnection = "";

        /// <summary>
        /// Static, so these hold the file of whichever DataOps was constructed last, whatever the
        /// instance; dbConnection is per instance.
        /// </summary>
        static public string DB_Name = "";
        static public string DB_Path = "";

        static public string historyDB_Name = "Histories.sqlite";
        static public string historyDB_Path = dbPath + historyDB_Name;

        static public string configDB_Name = "appConfig.db";
        static public string configDB_Path = dbPath + configDB_Name;

        static public string combosDB_Name = "Combos_Times.db";
        static public string combosDB_Path = dbPath + combosDB_Name;

        static public string matchesDB_Name = "Matches_Times.db";
        static public string matchesDB_Path = dbPath + matchesDB_Name;

        static public string matches20DB_Name = "Matches_20_Times.db";
        static public string matches20DB_Path = dbPath + matches20DB_Name;

        static public string matchesStatsDB_Name = "Matches_Stats.db";
        static public string matchesStatsDB_Path = dbPath + matchesStatsDB_Name;

        /// <summary>
        /// Each string points System.Data.SQLite at one file with SQLite format version 3.
        /// </summary>
        public string dbConnectionHistory = "Data Source=" + historyDB_Path + ";Version=3;";
        public string dbConnectionConfig = "Data Source=" + configDB_Path + ";Version=3;";
        public string dbConnectionCombos = "Data Source=" + combosDB_Path + ";Version=3;";
        public string dbConnectionMatches = "Data Source=" + matchesDB_Path + ";Version=3;";
        public string dbConnectionMatches20 = "Data Source=" + matches20DB_Path + ";Version=3;";
        public string dbConnectionMatchesStats = "Data Source=" + matchesStatsDB_Path + ";Version=3;";

        private Config c;

        /// <summary>
        /// An unmatched mode string leaves dbConnection empty and keeps DB_Name and DB_Path from
        /// the previous construction. The file check and connection setup run before c is stored,
        /// so any exception from them escapes before the instance is usable.
        /// </summary>
        public DataOps(Config cfg, string mode)
        {
            if (mode == "Config")
            {
                DB_Name = configDB_Name;
                DB_Path = configDB_Path;
                dbConnection = dbConnectionConfig;
            }
            else if (mode == "Histories")
            {
                DB_Name = historyDB_Name;
                DB_Path = historyDB_Path;
                dbConnection = dbConnectionHistory;
            }
            else if (mode == "Combos")
            {
                DB_Name = combosDB_Name;
                DB_Path = combosDB_Path;
                dbConnection = dbConnectionCombos;
            }

            else if (mode == "Matches")
            {
                DB_Name = matchesDB_Name;
                DB_Path = matchesDB_Path;
                dbConnection = dbConnectionMatches;
            }

            else if (mode == "Matches20")
            {
                DB_Name = matches20DB_Name;
                DB_Path = matches20DB_Path;
                dbConnection = dbConnectionMatches20;
            }
            else if (mode == "MatchesStats")
            {
                DB_Name = matchesStatsDB_Name;
                DB_Path = matchesStatsDB_Path;
                dbConnection = dbConnectionMatchesStats;
            }

            check_DB_Paths(mode);

            SQLITE_Connect();

            c = cfg;
        }

        ~DataOps()
        {
            c = null;
        }

        /// <summary>
        /// Copies the seed file only when the user copy is missing, so an existing user database is
        /// never replaced. File.Copy throws if the seed file or the target folder does not exist.
        /// </summary>
        public void check_DB_Paths(string mode)
        {
            string src_path = appStart_DB_Path + DB_Name;

            if (File.Exists(DB_Path) == false)
            {
                File.Copy(src_path, DB_Path);
            }
        }
        /// <summary>
        /// Closes any earlier connection and creates a new one without opening it; the query
        /// methods open it as needed.
        /// </summary>
        public void SQLITE_Connect()
        {
            if (con != null) { con.Close(); }
            con = new SQLiteConnection(dbConnection);
        }

        /// <summary>
        /// sqlcon must already be open. The column count comes from reading values from the first
        /// row until GetValue throws. For an empty table Read returns false, the first GetValue
        /// throws, and the result is a 0 by 0 array. A table with 3 columns and 2 rows gives
        /// string[2, 3], and database nulls come out as empty strings.
        /// </summary>
        public string[,] SQLiteTableToArray(string tablename, SQLiteConnection sqlcon)
        {
            // This local hides the Config field of the same name inside this method.
            int c = 0;
            int r = 0;

            SQLiteCommand q = new SQLiteCommand("SELECT * FROM " + tablename + " LIMIT 1", sqlcon);
            SQLiteDataReader sqlr = q.ExecuteReader();

            sqlr.Read();

            while (true)
            {
                try
                {
                    object o = sqlr.GetValue(c);
                    c++;
                }
                catch (Exception)
                {
                    break;
                }
            }
            sqlr.Close();
            q.Dispose();

            q = new SQLiteCommand("SELECT COUNT(*) FROM " + tablename, sqlcon);
            r = System.Convert.ToInt32(q.ExecuteScalar());
            q.Dispose();

            string[,] sarr = new string[r, c];

            q = new SQLiteCommand("SELECT * FROM " + tablename, sqlcon);
            sqlr = q.ExecuteReader();

            for (int i = 0; i < r; i++)
            {
                sqlr.Read();
                for (int j = 0; j < c; j++)
                {
                    sarr[i, j] = sqlr.GetValue(j).ToString();
                }
            }

            q.Dispose();
            sqlr.Close();

            return sarr;
        }

        /// <summary>
        /// Creates a database file at the given path; it does not touch con.
        /// </summary>
        public void SQLITE_Create(string databasename)
        {
            SQLiteConnection.CreateFile(databasename);
        }


        /// <summary>
        /// Returns the number of rows affected. If the statement fails, a message box is shown and
        /// 0 is returned, so a 0 can mean failure or no rows touched. An exception from con.Open is
        /// not caught here.
        /// </summary>
        public int Execute(string sql_statement)
        {
            Console.WriteLine("Execute sql statement = " + sql_statement);
            con.Open();
            SQLiteCommand q = new SQLiteCommand(sql_statement, con);

            int rowstoaffect = 0;
            try
            {
                rowstoaffect = q.ExecuteNonQuery();
            }
            catch
            {
                MessageBox.Show("ops Execute error ...");
                con.Close();
                return 0;
            }
            con.Close();
            return rowstoaffect;
        }


        // Read configuration data from appConfig.db

        public void dbQueryConfig(string tablename, string primarykeysearch, int OPTIONS_SIZE)
        {
            int i = 0;

            con.Open();

            string sql_statement = "SELECT * FROM " + tablename + " WHERE Game = @game";

            Console.WriteLine("sql statement = " + sql_statement);
            Console.WriteLine("OPTIONS_SIZE = " + OPTIONS_SIZE);

            SQLiteCommand cmd = new SQLiteCommand(sql_statement, con);
            cmd.Parameters.AddWithValue("@game", primarykeysearch);

            SQLiteDataReader rdr = cmd.ExecuteReader();

            while (rdr.Read())
            {
                i = 0;

                while (i < OPTIONS_SIZE)
                {
                    c.options[i] = rdr[i].ToString();

                    Console.WriteLine("i = " + i + " c.options [i] =" + c.options[i]);

                    i++;
                }
            }
            con.Close();
        }


        /// <summary>
        /// Returns the first column of the last row read as an int, or 0 when the query returns no
        /// rows. GetInt32 throws on a null or non-integer value.
        /// </summary>
        public int dbQueryTimes(string sql_statement)
        {
            con.Open();
            int result = 0;

            Console.WriteLine("dbQueryTimes sql statement = " + sql_statement);

            using (SQLiteCommand command = new SQLiteCommand(sql_statement, con))
            {
                using (SQLiteDataReader reader = command.ExecuteReader())
                {
                    int i = 0;

                    while (reader.Read())
                    {
                        result = reader.GetInt32(0);

                        Console.WriteLine("i = " + i + " result =" + result);
                    }
                }
            }
            con.Close();
            return result;
        }

        /// <summary>
        /// The table name is wrapped in double quotes so names with spaces still work as an
        /// identifier. Rows are filled as Added and then accepted one by one, so the returned rows
        /// are all Unchanged. Passing this table back to SaveDataTable therefore writes nothing
        /// until rows are changed. TableName is set so addRow and SaveDataTable can target the same
        /// table.
        /// </summary>
        public System.Data.DataTable GetDataTable(string tablename)
        {
            DataTable dataTable = new DataTable();

            con.Open();

            cmd = con.CreateCommand();
            cmd.CommandText = string.Format(@"SELECT * FROM {0}",
            "\"" + tablename + "\"");

            adapter = new SQLiteDataAdapter(cmd);
            adapter.AcceptChangesDuringFill = false;
            adapter.Fill(dataTable);
            con.Close();

            dataTable.TableName = tablename;

            foreach (DataRow row in dataTable.Rows)
                row.AcceptChanges();

            return dataTable;
        }

        public void addRow(DataTable dt, string[] values)
        {
            con.Open();

            cmd = con.CreateCommand();

            try
            {
                int i = 0;
                int count = values.Length;
                string sqlInsert = "INSERT INTO \"" + dt.TableName + "\"" + " VALUES (";
                for (i = 0; i < count; ++i)
                {
                    if (values[i] != "")
                    {
                        if (i == 1)
                        {
                            sqlInsert += "@text1";
                            cmd.Prepare();
                            cmd.Parameters.Add("@text1", System.Data.DbType.AnsiString).Value = values[i];
                        }
                        else
                        {
                            string paramName = "@p" + i;
                            sqlInsert += paramName;
                            cmd.Parameters.AddWithValue(paramName, ColumnValue(values[i]));
                        }
                        if (i < count - 1)
                        {
                            sqlInsert += ",";
                        }
                    }
                }
                sqlInsert += ");";

                cmd.CommandText = sqlInsert;
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error in addRow ... " + ex.Message);
            }
            finally
            {
                cmd.Dispose();
                con.Close();
            }
        }

        /// <summary>
        /// Tries long, then double, then keeps the text, all with the invariant culture. "42" gives
        /// 42L, "1e3" gives 1000.0, "3.5" gives 3.5, and "3,5" or "12a" stay strings.
        /// </summary>
        private static object ColumnValue(string value)
        {
            long l;
            if (long.TryParse(value, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out l)) return l;
            double d;
            if (double.TryParse(value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d)) return d;
            return value;
        }

        /// <summary>
        /// Do import the .csv file to a SQLite database table.
        /// </summary>
        /// <param name="DT">The data table with the values</param>
        public void SaveDataTable(System.Data.DataTable DT)
        {
            // First creates the draw table if it is absent: an integer id key, drawdate, num1 to
            // numN from c.Numbers, and one or two gameball columns from c.XBalls. With Numbers 5
            // and XBalls 1 that is id, drawdate, num1 to num5 and gameball1. Then an adapter with
            // a command builder writes the DataTable's Added, Modified and Deleted rows in one
            // transaction. Each stage reports its own error in a message box.
            string sqlCreate = "";

            try
            {
               sqlCreate = "create table IF NOT EXISTS \"" + DT.TableName + "\"" +
                        " (id integer primary key, ";

                sqlCreate += @"drawdate varchar(10),";
                for (int i = 1; i <= c.Numbers; ++i)
                {
                    sqlCreate += "num" + i + " varchar(3)";
                    if (i < c.Numbers) sqlCreate += ",";
                }
                if (c.XBalls > 0) sqlCreate += ", gameball1 varchar(3)";
                if (c.XBalls > 1) sqlCreate += ", gameball2 varchar(3)";

                sqlCreate += ");";
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error 1 n SaveDataTable ... " + ex.Message);
            }

            con.Open();

            try
            {
                // Create table with headers.
                cmd = con.CreateCommand();
                cmd.CommandText = sqlCreate;

                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error 2 n SaveDataTable ... " + ex.Message);
            }
            SQLiteTransaction tr = null;
            try
            {
                // Insert all records in a sigle transacction.
                using (tr = con.BeginTransaction())
                {
                    cmd2 = con.CreateCommand();
                    cmd2.CommandText = string.Format(@"SELECT * FROM {0}",
                        "\"" + DT.TableName + "\"");

                    adapter = new SQLiteDataAdapter(cmd2);
                    var builder = new SQLiteCommandBuilder(adapter);

                    int i = DT.Rows.Count;
                    Console.WriteLine("table row count = " + i);

                    adapter.Update(DT);
                    tr.Commit();
                }
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show("Error 3 n SaveDataTable ... " + ex.Message);
            }

            con.Close();
        }

        /// <summary>
        /// Same parsing as CsvImport.NewDataTable, but independent of any Config: numbered columns
        /// take the field index. Seven fields give Header and Col 1 to Col 6.
        /// </summary>
        public static System.Data.DataTable NewDataTable(string fileName,
                        string delimiters,
                        bool firstRowContainsFieldNames)
            {

            System.Data.DataTable dtbl = new DataTable();

            using (Microsoft.VisualBasic.FileIO.TextFieldParser parser = new Microsoft.VisualBasic.FileIO.TextFieldParser(fileName))
            {
                parser.SetDelimiters(delimiters);
                int rows = 0;

                if (!parser.EndOfData)
                {
                    //Process row
                    string[] fields = parser.ReadFields();
                   
                    if (fields[0] == "") fields[0] = " ";
                   
                    string s = "";
                    rows++;
                    
                    for (int i = 0; i < fields.Count(); ++i)
                    {
                        s += fields[i] + " ";
                        if (firstRowContainsFieldNames)
                        {
                            dtbl.Columns.Add(fields[i]);
                        }
                        else
                        {
                            if (i == 0)
                            {
                                dtbl.Columns.Add("Header");
                            }
                            else
                            {
                                dtbl.Columns.Add("Col " + i);
                                Application.DoEvents();
                            }
                        }
                    }
                    rows++;
                    if (!firstRowContainsFieldNames)
                    {
                        dtbl.Rows.Add(fields);
                    }
                }
                while (!parser.EndOfData)
                {
                    //Process row
                    dtbl.Rows.Add(parser.ReadFields());
                }

                return dtbl;
            }
            }
    }

    /// <summary>
    /// Show and dwell with a window that contain a system menu
    /// to check the matches of an input file selected by the user.
    /// </summary>
    public class Dialog_Check_Matches : Form
    {
        /// <summary>
        /// Receives the user's input and runs the check when OK is clicked.
        /// </summary>
        private CheckMatchesMethods cm;

        #region Auto generated

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button OK;
        private System.Windows.Forms.Button Cancel;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label label6;
        public System.Windows.Forms.TextBox textBox1;

        /// <summary>
        /// Controls are built first, so textBox1 exists before any click handler can read it.
        /// </summary>
        public Dialog_Check_Matches(CheckMatchesMethods c)
        {
            InitializeComponent();
            cm = c;
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Hands the typed text to the check object and runs it. Only when it reports success and
        /// the method number is 3 or 4 are the results written and then opened in Notepad, with the
        /// path quoted so spaces survive. The OK button's DialogResult closes a dialog shown with
        /// ShowDialog after this handler returns.
        /// </summary>
        private void OK_Click(object sender, EventArgs e)
        {
            cm.checkInput = textBox1.Text;

            if (cm.method())
            {
                if ((cm.methodNumber == 3)|| (cm.methodNumber == 4))
                {
                    cm.checkNumbersOutput();
                    string s = cm.outputFolderGame + "checknumbers.txt";
                    System.Diagnostics.Process.Start("Notepad.exe", "\"" + s + "\"");
                }
            }

        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Texts, sizes and positions come from the form's resource file through ApplyResources,
        /// not from values in this code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dialog_Check_Matches));
            this.label1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.OK = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            // 
            // OK
            // 
            this.OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.OK, "OK");
            this.OK.Name = "OK";
            this.OK.UseVisualStyleBackColor = true;
            this.OK.Click += new System.EventHandler(this.OK_Click);
            // 
            // Cancel
            // 
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.Cancel, "Cancel");
            this.Cancel.Name = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // Dialog_Check_Matches
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label1);
            this.Name = "Dialog_Check_Matches";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }

}
