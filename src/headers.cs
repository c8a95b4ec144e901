/*
 * Builds the explanatory text that heads each lottery analysis report, with most report or option
 * types getting their own string-building method. The constructor runs do_Games, which copies game
 * settings from a Config object into public fields. Later calls read those fields: game picks the
 * per-game wording, and sort_limit, gameball_limit and numbers are spliced into the sentences.
 * matches also asks Utilities for a stored percentage for the current game. Some methods change
 * shared state (analysis_nums_print and randomAnalyze_print rewrite game, and two combos methods
 * set combos_analysis), so the order of calls changes what later methods produce.
 */
using System;
using System.Windows.Forms;
using System.IO;                      

namespace Lottery_C_Sharp
{
    /// <summary>
    /// Holds a copy of the current game settings and turns them into explanatory headers for the
    /// report text. Nearly every method returns a new string and leaves the fields alone, apart
    /// from the noted exceptions that change game, combos_analysis, error_count or errorMessage.
    /// </summary>
    class Headers
    {
        /// <summary>
        /// Settings source, read only inside do_Games, so the public fields reflect the Config
        /// values as of the last do_Games call, not later changes to the Config.
        /// </summary>
        private Config c;
        /// <summary>
        /// Game name used as the key in matches and analysis_nums_print; those compare it by exact
        /// string equality, so spacing, case and wording must match the listed names for any
        /// per-game text to be chosen.
        /// </summary>
        public string game;
        /// <summary>
        /// Count of pick numbers for the game, inserted into the CombosAll headers as "the total
        /// possible for the N pick numbers".
        /// </summary>
        public int numbers;
        public int nums_sort_range;
        /// <summary>
        /// Highest gameball number, printed by gameball_ranks_print as the range "1-N" and by
        /// analysis_gameball_print as the set size; for example 26 gives "Gameball numbers of
        /// 1-26".
        /// </summary>
        public int gameball_limit;
        public int number_limit;
        /// <summary>
        /// Threshold number that the random-limit and CombosAll texts describe as "above N"; it is
        /// printed as given and is not checked here.
        /// </summary>
        public int sort_limit;
        public string combos;
        /// <summary>
        /// Reset to false by every do_Games call and set to true by combos_analysis_intro and
        /// combos_analysis_print; this class only writes it, so its meaning comes from whoever
        /// reads the public field.
        /// </summary>
        public bool combos_analysis;
        /// <summary>
        /// Counts how many times do_Games found an empty game name; nothing in this class resets
        /// it, so the count carries over between do_Games calls on the same object.
        /// </summary>
        public int error_count;
        /// <summary>
        /// Text waiting to be shown by displayErrorMessage; the empty string means there is nothing
        /// to show, and displayErrorMessage clears it back to empty after use.
        /// </summary>
        public string errorMessage = "";
        public string languagePair;
        public string currentCulture = "en";
        public string targetCulture = "";
        private bool doTranslate = true;

        /// <summary>
        /// Keeps the given Config and loads its values at once, so the fields are filled before any
        /// text method runs.
        /// </summary>
        public Headers(Config c)
        {
            this.c = c;
            // Each of the two sleeps blocks the calling thread for 20 ms, so building a Headers
            // takes at least 40 ms on top of the loading work.
            System.Threading.Thread.Sleep(20);
            do_Games();
            System.Threading.Thread.Sleep(20);
        }
        
        
    /// <summary>
    /// Copies the Config values into the public fields and retries while the game name comes back
    /// null or empty, reporting an error once the retries run out. It can be called again later to
    /// reload settings, and doing so also resets combos_analysis and restores the spaced game name
    /// that some print methods replace.
    /// </summary>
    public void do_Games(){
    game = c.Game;
    numbers = c.Numbers;          
    number_limit = c.NumCurrLimit;
    sort_limit = c.RandomLimit; 
    combos = c.Combos;
    gameball_limit = c.XCurrLimit;
    nums_sort_range = c.NumsSortRange;
    // Cleared on every load so the analysis flag never carries over from a previous set of
    // settings.
    combos_analysis = false;         
    
    // test for false input
    // this is needed due to mixing of old GUI and new GUI input
    // in calling this class from GUI
    if (string.IsNullOrEmpty(game)){
        // Retry works by recursion: each empty read adds one to error_count and calls do_Games
        // again, which re-reads every field from the Config. Trace from zero: empty reads raise
        // the count to 1 through 5, each causing another call; the sixth empty read makes it 6,
        // which is above 5, so the message is shown instead. Because the count is never reset
        // here, once it passes 5 any later empty read shows the message at once without retrying.
        error_count += 1;
        if (error_count <= 5) {
            do_Games();
		}
        else {
            // After this message game is still null or empty, so the per-game methods find no
            // match and return only their generic text, while the methods that call Replace on
            // game would throw.
            errorMessage = "There was an error in the program.\r\n" +
                "\r\nYour messages may not display with the" +
                "\r\nfull information for the option." +
                "\r\n" +
                "\r\nTry this option again";
            displayErrorMessage();
	    }
    
        }
    } 
    
/// <summary>
/// Shows the input text in a modal Windows Forms message box and returns only after the user closes
/// it.
/// </summary>
public void msgBox(string input, int[]returns){
    System.Windows.Forms.MessageBox.Show(input);
} 


/// <summary>
/// Returns the same fixed explanation every time, for the top of the sorted-totals report.
/// </summary>
public string sorts(int sortsizeInput){
        string strReturn = "";
        strReturn += "These are the sorted totals for the last draws for the range chosen for the game chosen.\r\n\r\n" +

                    "If you see lower sorted totals for some of the higher numbers for the game selected, \r\n" +
                    "it means that the original game had earlier it its history had a lower range of numbers to choose from. \r\n" +
                    "Then some time later the range was expanded upward.\r\n" +
                    "So the totals for those numbers will be less. \r\n\r\n";
    return strReturn;
        
    }

    /// <summary>
    /// Picks a matches_* paragraph by game name, then for most games appends a sentence with the
    /// stored percentage of draws that had fewer than two matches. The helper chosen follows how
    /// many match levels the game reports; for example Powerball uses matches_5_1, and Lotto Max
    /// uses matches_7.
    /// </summary>
    public string matches(){
        String returnMe = "";
        // Created only for the statistics lookup near the end of this method.
        Utilities u = new Utilities();
        
        // If game equals none of the listed names, returnMe stays empty and the result is just the
        // percentage sentence. That also happens after analysis_nums_print or randomAnalyze_print
        // has replaced the spaces in game with dots, until do_Games reloads the name.
        if (game == "USA Powerball"){                 
            returnMe = matches_5_1();
        }        
        else if (game == "USA Mega Millions"){
            returnMe = matches_5_1();
        }  
        else if (game == "USA Lucky For Life"){
            returnMe = matches_5_1();
        }  
        else if (game == "USA Lotto America"){
            returnMe = matches_5_1();
        }        
        else if (game == "USA Cash4Life"){
            returnMe = matches_5_1();
        }  
        else if (game == "USA New York Take 5"){
            returnMe = matches_5_0();
        }
        else if (game == "USA New York Pick 10"){
            returnMe = matches_20();
        }
        
        else if (game == "Canadian 6/49"){
            returnMe = matches_6_0();
        }     
        else if (game == "Canadian Lotto Max"){
            returnMe = matches_7();
        }  
        else if (game == "Canadian Lottario"){
            returnMe = matches_6_0();
        }  
        else if (game == "Canadian Ontario 49"){
            returnMe = matches_6_0();
        }      
        
        else if (game == "Australian Powerball"){
            returnMe = matches_7_1();
        }     
        else if (game == "Australian Oz Lotto"){
            returnMe = matches_7();
        }  
        else if (game == "Australian Monday Lotto"){
            returnMe = matches_6_0();
        }  
        else if (game == "Australian Wednesday Lotto"){
            returnMe = matches_6_0();
        }      
        else if (game == "Australian Saturday Lotto"){
            returnMe = matches_6_0();
        }        
       
        else if (game == "European EuroMillions"){
            returnMe = matches_7_em();
        }     
        else if (game == "European EuroJackpot"){
            returnMe = matches_7_ej();
        }  
        else if (game == "European Viking Lotto"){
            returnMe = matches_6_1();
        }     
        
        else if (game == "Brazilian Mega Sena"){
            returnMe = matches_6_0();
        }     
        else if (game == "Brazilian Quina"){
            returnMe = matches_5_0();
        }  
        else if (game == "Brazilian TimeMania"){
            returnMe = matches_7();
        }      
        else if (game == "Brazilian LotoMania"){
            returnMe = matches_20();
        }    
        
     // Pick 10 and LotoMania are skipped because their matches_20 text describes 6-20 match counts
     // against random sets, where a fewer-than-two percentage does not apply; every other name,
     // including unknown ones, gets the lookup.
     if ((game != "USA New York Pick 10") && (game != "Brazilian LotoMania"))   {
        // The returned integer is printed with a percent sign; for example 12 gives "Less than 2
        // matches were found 12 % of the time." The game name is passed as it stands, so a dotted
        // name is what the lookup receives.
        int lessThanTwo = u.readMatchesStatsDB(game);        
        String lessThanTwoString = lessThanTwo.ToString();       
        returnMe = returnMe + "Less than 2 matches were found " + lessThanTwoString + 
                                   " % of the time.\r\n\r\n";         
    }
        return returnMe;
   }
   
   /// <summary>
   /// Text for five-number games with no extra ball (Take 5, Quina), listing match levels 2 to 5.
   /// </summary>
   public string matches_5_0(){
       String returnMe = "";
       
       returnMe = "This is the result of finding the combinations of numbers that have won. \r\n\r\n" +
         "The winning numbers were analyzed to find how many only 2, 3, 4, and 5 numbers have occurred on different drawings. \r\n\r\n" +
         "The more matches that are found decreases the odds of those numbers showing up again, especially for 4 and 5 number matches.\r\n\r\n" +
         "In Notepad, go to Format, and turn off Word Wrap to see the numbers properly.\r\n\r\n";
                
       return returnMe;
   }
   
    /// <summary>
    /// Text for five-plus-one games; it lists levels 2 to 6 because the extra ball is counted as a
    /// sixth match, and its wording is the same as matches_6_0.
    /// </summary>
    public string matches_5_1(){
       String returnMe = "";
       
       returnMe = "This is the result of finding the combinations of numbers that have won. \r\n\r\n" +
         "The winning numbers were analyzed to find how many only 2, 3, 4, 5 and 6 numbers have occurred on different drawings. \r\n\r\n" +
         "The more matches that are found decreases the odds of those numbers showing up again, especially for 4, 5 and 6 number matches.\r\n\r\n" +
         "In Notepad, go to Format, and turn off Word Wrap to see the numbers properly.\r\n\r\n";
                
       return returnMe;
   }
   
   
   /// <summary>
   /// Text for six-number games with no extra ball, listing match levels 2 to 6.
   /// </summary>
   public string matches_6_0(){
       String returnMe = "";
       
       returnMe = "This is the result of finding the combinations of numbers that have won. \r\n\r\n" +
         "The winning numbers were analyzed to find how many only 2, 3, 4, 5 and 6 numbers have occurred on different drawings. \r\n\r\n" +
         "The more matches that are found decreases the odds of those numbers showing up again, especially for 4, 5 and 6 number matches.\r\n\r\n" +
         "In Notepad, go to Format, and turn off Word Wrap to see the numbers properly.\r\n\r\n";
                
       return returnMe;
   }
     
     /// <summary>
     /// Text for Viking Lotto, counting the extra ball as a seventh match level; same wording as
     /// matches_7.
     /// </summary>
     public string matches_6_1(){
       String returnMe = "";
       
       returnMe = "This is the result of finding the combinations of numbers that have won. \r\n\r\n" +
         "The winning numbers were analyzed to find how many only 2, 3, 4, 5, 6 and 7 numbers have occurred on different drawings. \r\n\r\n" +
         "The more matches that are found decreases the odds of those numbers showing up again, especially for 5, 6 and 7 number matches.\r\n\r\n" +
         "In Notepad, go to Format, and turn off Word Wrap to see the numbers properly.\r\n\r\n";
                
       return returnMe;
   }
   
   /// <summary>
   /// Text for seven-number games (Lotto Max, Oz Lotto, TimeMania), listing match levels 2 to 7.
   /// </summary>
   public string matches_7(){
       String returnMe = "";
       
       returnMe = "This is the result of finding the combinations of numbers that have won. \r\n\r\n" +
         "The winning numbers were analyzed to find how many only 2, 3, 4, 5, 6 and 7 numbers have occurred on different drawings. \r\n\r\n" +
         "The more matches that are found decreases the odds of those numbers showing up again, especially for 5, 6 and 7 number matches.\r\n\r\n" +
         "In Notepad, go to Format, and turn off Word Wrap to see the numbers properly.\r\n\r\n";
                
       return returnMe;
   }
   
    /// <summary>
    /// Text for Australian Powerball, where seven numbers plus the Powerball give levels up to 8.
    /// </summary>
    public string matches_7_1(){
       String returnMe = "";
       
       returnMe = "This is the result of finding the combinations of numbers that have won. \r\n\r\n" +
         "The winning numbers were analyzed to find how many only 2, 3, 4, 5, 6, 7 and 8 numbers have occurred on different drawings. \r\n\r\n" +
         "The more matches that are found decreases the odds of those numbers showing up again, especially for 5, 6 and 7 number matches.\r\n\r\n" +
         "In Notepad, go to Format, and turn off Word Wrap to see the numbers properly.\r\n\r\n";
                
       return returnMe;
   }
   
   /// <summary>
   /// EuroMillions text, which explains that levels 5 to 7 combine number matches with lucky-star
   /// matches: 5 numbers alone is level 5, plus one star is 6, plus both is 7.
   /// </summary>
   public string matches_7_em(){
       String returnMe = "";
       
       returnMe = "This is the result of finding the combinations of numbers that have won. \r\n\r\n" +
         "The winning numbers were analyzed to find how many only 2, 3, 4, 5, 6 or 7 numbers have occurred on different drawings. \r\n\r\n" +
         "Matches 1 - 4 were found without checking for matching lucky stars. \r\nMatches 5 means 5 numbers matched with no lucky star matches. \r\n" +
         "Matches 6 means 5 numbers and just 1 lucky star match. \r\nMatches 7 means all 5 numbers matched plus both lucky stars matched. \r\n\r\n" +
         "The more matches that are found decreases the odds of those numbers showing up again, especially for 4, 5, 6 and 7 number matches.\r\n\r\n" +
         "In Notepad, go to Format, and turn off Word Wrap to see the numbers properly.\r\n\r\n";
                
       return returnMe;
   }
   
    /// <summary>
    /// EuroJackpot text, using the same 5/6/7 level scheme as matches_7_em but with euro balls in
    /// place of lucky stars.
    /// </summary>
    public string matches_7_ej(){
       String returnMe = "";
       
       returnMe = "This is the result of finding the combinations of numbers that have won. \r\n\r\n" +
         "The winning numbers were analyzed to find how many only 2, 3, 4, 5, 6 or 7 numbers have occurred on different drawings. \r\n\r\n" +
         "Matches 1 - 4 were found without checking for matching euro balls. \r\nMatches 5 means 5 numbers matched with no euro ball matches. \r\n" +
         "Matches 6 means 5 numbers and just 1 euro ball match. \r\nMatches 7 means all 5 numbers matched plus both euro balls matched. \r\n\r\n" +
         "The more matches that are found decreases the odds of those numbers showing up again, especially for 4, 5, 6 and 7 number matches.\r\n\r\n" +
         "In Notepad, go to Format, and turn off Word Wrap to see the numbers properly.\r\n\r\n";
                
       return returnMe;
   }
   
   /// <summary>
   /// Shared by Pick 10 and LotoMania; matches leaves the fewer-than-two percentage off for both of
   /// these games.
   /// </summary>
   public string matches_20(){
       String returnMe = "The winning numbers are matched against random numbers to find how many 6 - 10 matches for Pick 10\r\n";
       returnMe = returnMe + "or 11-20 matches for LotoMania numbers will occurr against the numbers histories.\r\n\r\n" +
         "In Notepad, go to Format, and turn off Word Wrap to see the numbers properly.\r\n\r\n";
                
       return returnMe;
   }

   /// <summary>
   /// Intro for the averages method, followed by the shared combos_intro_footer paragraph.
   /// </summary>
   public string combos_averages_intro(){
       String returnMe = "";
       
       returnMe = "The program will now find the best combinations to pick from the " +
        "numbers rank averages.\r\n\r\n" +
        combos_intro_footer();
       
       return returnMe;
   } 

   /// <summary>
   /// Intro for the predict method, followed by the same shared footer.
   /// </summary>
   public string combos_predict_intro(){
       String returnMe = "";
       
       returnMe = "This method attempts to predict the next ranks of the sorted numbers " +
        "using the most recent average ranks.\r\n\r\n" +      
        combos_intro_footer();
       
       return returnMe;
   }   
   
   /// <summary>
   /// Intro for the random method; the 5,000 to 50,000 range is stated in the text only and is not
   /// enforced here.
   /// </summary>
   public string combos_random_intro(){
       String returnMe = "";
            
       returnMe = "This method generates between 5,000 and 50,000 random sets of numbers.\r\n\r\n" +
        "This method may be better than just doing quick picks because it sorts by matches to give you the lowest matches.\r\n\r\n" +      
        "This method takes a little longer than the other Best Combinations methods, so please wait.\r\n\r\n" +
        combos_intro_footer();
       
       return returnMe;
   }
   
   /// <summary>
   /// Intro for the offset method, followed by the shared footer.
   /// </summary>
   public string combos_offset_intro(){
       String returnMe = "";
       
       returnMe = "The program will now find the best combinations to pick from the " +
        "numbers rank averages minus an offset for each rank.\r\n\r\n" +
        "This represents a use of the average ranks tending toward the " +
        "lower sorted totals.\r\n\r\n" +
        combos_intro_footer();
       
       return returnMe;
   }
   
   /// <summary>
   /// Besides returning the intro, marks the current run as an Analysis run; the flag stays true
   /// until do_Games is called again.
   /// </summary>
   public string combos_analysis_intro(){
       combos_analysis = true;
       String returnMe = "";
       
       returnMe = "The program will now find the best combinations to pick from the " +
        "least totals.\r\n\r\n" +
        combos_intro_footer();
       
       return returnMe;
   }  
   
   /// <summary>
   /// LotoMania-only intro; it carries no footer because its results are number windows rather than
   /// generated combinations.
   /// </summary>
   public string combos_lm_all_intro(){
       String returnMe = "This option will find either the Averages, Predict, Offset, or Analysis " +
        "from the numbers ranks for the history of combinations " +
        "for the Brazilian LototMania game.\r\n\r\n" + 
        "The results are listed with a window of +/- 1.";
       
       return returnMe;
   } 
   
   
   /// <summary>
   /// Closing paragraph shared by the four combos intros; it notes that results are not trimmed for
   /// 20-number games or for the Analysis method.
   /// </summary>
   public string combos_intro_footer(){
       String returnMe = "";
       returnMe = "" +
                  "The results are trimmed according to your input. " +
                  "For games with 20 numbers in the results , the results aren't trimmed. " +
                  "For games with less than 20 numbers the results aren't trimmed if the 'Analysis' method is used. " +
                  "Then those sets of numbers will be sorted by matches against the total drawn numbers.\r\n\r\n" +
                  "The speed of this operation depends on the speed of your computer." ;
       
       return returnMe;
   }
   
   /// <summary>
   /// Extra paragraph for limit-trimmed random results that inserts sort_limit twice; with
   /// sort_limit 39 it reads "no more than 2 numbers above 39". The "2" is fixed text and does not
   /// come from any field.
   /// </summary>
   public string combos_intro_footer_random_limit(){
       String returnMe = "";
       returnMe = "" +
                  "Then those combinations are trimmed so that no more than 2 numbers above "+ sort_limit.ToString()+" is in each set of numbers.\r\n\r\n" +
                  "That is because the low occurrence of those numbers above "+ sort_limit.ToString() + " in the drawn numbers distorts the sort by matches.\r\n" +
                  "That way the results of this method  more reflect an even distribution of numbers sorted by matches.\r\n\r\n";
       
       return returnMe;
   }

   /// <summary>
   /// Print header for averages results; all the *_print combos headers end with
   /// combos_print_footer.
   /// </summary>
   public string combos_averages_print(){
       String returnMe = "";
       
       returnMe = "These combinations were picked from the numbers ranks averages.\r\n\r\n" +
        combos_print_footer();
       
       return returnMe;
   }

   /// <summary>
   /// Print header for predict results.
   /// </summary>
   public string combos_predict_print(){
       String returnMe = "";
       
       returnMe = "These combinations were picked by predicting the next ranks of the sorted numbers.\r\n\r\n" +
        combos_print_footer();
       
       return returnMe;
   } 

   
   
   /// <summary>
   /// Print header for random results.
   /// </summary>
   public string combos_random_print(){
       String returnMe = "";
       
       returnMe = "These combinations were picked by generating random numbers.\r\n\r\n" +
        combos_print_footer();
       
       return returnMe;
   }

   /// <summary>
   /// Print header for offset results, repeating the offset explanation from the matching intro.
   /// </summary>
   public string combos_offset_print(){
       String returnMe = "";
       
       returnMe = "These combinations were picked from the numbers average ranks " +
        "minus an offset for each rank.\r\n\r\n" +
        "This represents a use of the average ranks tending more toward the lower " +
        "sorted totals. \r\n\r\n" +
        combos_print_footer();
       
       return returnMe;
   }

   /// <summary>
   /// Marks the run as Analysis, like combos_analysis_intro, before building the print header for
   /// least-totals results.
   /// </summary>
   public string combos_analysis_print(int combos){
       combos_analysis = true;
       String returnMe = "";
       
       returnMe = "These combinations were picked from the numbers the least totals of the last 100 draws.\r\n\r\n" +
        combos_print_footer();
       
       return returnMe;
   } 
   
   /// <summary>
   /// Shared closing paragraph for the combos print headers; it describes the match-trimming rule
   /// and the sort against drawn numbers.
   /// </summary>
   public string combos_print_footer(){
       String returnMe = "";
       returnMe = "" + 
                  "Then the generated numbers were trimmed down by removing the sets of numbers for " +
                  "which more than your entered number matched between sets.\r\n\r\n" +
                  "For games with 20 numbers in the results, the results aren't trimmed.\r\n\r\n" +
                  "For games with less than 20 numbers the results aren't trimmed if the 'Analysis' method is used\r\n\r\n" +
                  "Then those sets of numbers were sorted by matches against the total drawn numbers.\r\n\r\n" +
                  "In Notepad, go to Format, and turn off Word Wrap to see the numbers properly.\r\n\r\n";         
       
       return returnMe;
   }
   
   /// <summary>
   /// Print-time partner of combos_intro_footer_random_limit, inserting sort_limit in the same way;
   /// for example 39 gives "more than 2 numbers above 39".
   /// </summary>
   public string combos_print_footer_random_limit(){
       String returnMe = "";
       returnMe = "" + 
                  "The generated numbers were trimmed down by removing the sets " +
                  "of numbers having more than 2 numbers above "+ sort_limit.ToString() +". \r\n\r\n" +
                  "The low occurrence of numbers above "+ sort_limit.ToString() +" in the numbers " +
                  "history distorts the results when sorted by matches. \r\n\r\n" ;
       
       return returnMe;
   }

   
   /// <summary>
   /// Builds the LotoMania results header from the method name. Only the exact strings "Averages",
   /// "Predict", "Offset" and "Analysis" add a method paragraph; Analysis uses a +1/+2 window where
   /// the other three use +/- 1. Any other value, including null, skips straight to the closing
   /// paragraph.
   /// </summary>
   public string combos_lm_all_print(string method){
       String returnMe = "";
       if (method == "Averages"){
           returnMe = returnMe + "These results are the Averages from the numbers ranks averages for the last 100 draws.\r\n\r\n" + 
           "The results are listed with a window of +/- 1.\r\n\r\n";
        }
       else if (method == "Predict"){
           returnMe = returnMe + "Theese results are Predict from the numbers ranks averages for the last 5 draws.\r\n\r\n" + 
           "The results are listed with a window of +/- 1.\r\n\r\n";
        }
       else if (method == "Offset"){
           returnMe = returnMe + "Thee results are the  Offsets, which uses numbers ranks averages for the last 100 draws, " +
                        "minus an Offset for each rank averages so as to tend toward the lower sorted totals.\r\n\r\n" +
                        "The results are listed with a window of +/- 1.\r\n\r\n";
        }
       else if (method == "Analysis"){
           returnMe = returnMe + "These results are Analysis from the numbers with the least totals for the last 100 draws.\r\n\r\n" + 
           "The results are listed with a window of +1/+2.\r\n\r\n";
        }
        
       // Added for every method, and explains that no combinations are generated for LotoMania.
       returnMe = returnMe + "Actual combinations were not generated and matched from these results " +
                        "because the needed operations would result in too much memory and processing time.\r\n\r\n" +
                        "So you can use the numbers listed in the results, choosing numbers 1-20 from the numbers " +
                        "listed and possibly use different combinations of the window +/- for variations.\r\n\r\n";
       
       return returnMe;
   }
   
   /// <summary>
   /// One-line header for the average-matches summary covering the last 50 or fewer draws.
   /// </summary>
   public string combos_analyze_print() {
       String returnMe = "";
       returnMe = "Showing only the average matches for the last 50 or less draws.";

       return returnMe;
   }
   
   /// <summary>
   /// Fixed header for gameball averages and offsets; the +/- 2 window, or +/- 1 when the gameball
   /// range is 10 or less, is described here but not computed.
   /// </summary>
   public string combos_gameballs_print(){
       String returnMe = "";
       returnMe = "Gameball results:\r\n\r\n" +
       "These are the reults of finding either the Gameball Averages, " +
       "or the Gameball Averages Offsets.\r\n\r\n"+
       "The Averages are windows of the Average Rank for the drawings listed.\r\n" +
       "The windows is the Avergae Rank +/- 2.\r\n" +
       "(+/- 1 if the Gameball upper ranger <= 10).\r\n\r\n" +
       "The Offset is the same windows with the Average Rank minus an offset.\r\n\r\n" +
       "If the Gameball limit has decreased over time, the results only show " +
       "for the draws back to the change date when the limit was decreased.\r\n\r\n";
                
       return returnMe;
   }
    
    /// <summary>
    /// Fixed header for the per-draw number ranks report; the rank method it describes is carried
    /// out elsewhere.
    /// </summary>
    public string numbers_ranks_print(){
        String returnMe = "";
        returnMe = "These are the ranks of the draws from the " + 
        "sorted draws.\r\n\r\n" +
        
        "For each date, the sorted draws are found for all the dates prior " +
        "to that date. \r\n\r\n" +
        
        "Then the rank of each date's drawn numbers in the " +
        "sorted draws is found for each date from the " +
        "sorted draws.\r\n\r\n" +
        
        "In Notepad, go to Format, and turn off Word Wrap to see the numbers properly.\r\n\r\n";
                
       return returnMe;
   }
   
    /// <summary>
    /// Fixed header for the average-ranks report.
    /// </summary>
    public string numbers_ranks_averages_print(){
        String returnMe = "";
        returnMe = "These are the average ranks from the numbers ranks.\r\n\r\n" +
        
        "In Notepad, go to Format, and turn off Word Wrap to see the numbers properly.\r\n\r\n";
                
       return returnMe;
   }
   
    /// <summary>
    /// Header for gameball ranks that names the range from gameball_limit; for example 10 gives
    /// "Gameball numbers of 1-10".
    /// </summary>
    public string gameball_ranks_print(){
        String returnMe = "";
        returnMe = "These are the ranks of the draws from the " + 
        "sorted draws for the Gameball numbers of 1-" + gameball_limit.ToString() +". \r\n\r\n" +
        
        "For each date, the sorted draws are found for all the dates prior " +
        "to that date. \r\n\r\n" +
        
        "Then the rank of each date's drawn numbers in the " +
        "sorted draws is found for each date from the " +
        "sorted draws.\r\n\r\n" +
        
        "In Notepad, go to Format, and turn off Word Wrap to see the numbers properly.\r\n\r\n";
                
       return returnMe;
   }
   
    /// <summary>
    /// Fixed header for the gameball average-ranks report.
    /// </summary>
    public string gameball_ranks_averages_print(){
        String returnMe = "";
        returnMe = "These are the average ranks from the gameball ranks.\r\n\r\n" +
        
        "In Notepad, go to Format, and turn off Word Wrap to see the numbers properly.\r\n\r\n";
                
       return returnMe;
   }
    /// <summary>
    /// Builds the window-analysis header: a per-game paragraph on the default window size, then a
    /// generic explanation. As a side effect it rewrites the game field, so later calls on this
    /// object see the changed name.
    /// </summary>
    public string analysis_nums_print(){
        String returnMe = "";

                // Each default window is about the pool size divided by the numbers per draw, so
                // one window covers roughly one pass through the pool; for Powerball 69 / 5 is
                // about 14, and 14 * 5 = 70. These sizes exist only as text here. An unlisted name
                // adds no paragraph, and Mass Cash is listed here but not in matches.
                if (game == "USA Powerball"){ 
                    returnMe = "The default window size = 14.\r\n" +
                    "That is because there are 69 numbers to choose from.\r\n" +
                    "And 5 (numbers per draw) times 14 = 70 (close to 69).\r\n" +
                    "This gives a good look at how often numbers are showing up.\r\n\r\n";                
                } 
                else if (game == "USA Mega Millions"){ 
                    returnMe = "The default window size = 14.\r\n" +
                    "That is because there are 70 numbers to choose from.\r\n" +
                    "And 5 (numbers per draw) times 14 = 70.\r\n" +
                    "This gives a good look at how often numbers are showing up.\r\n\r\n";                
                } 
                else if (game == "USA Lucky For Life"){ 
                    returnMe = "The default window size = 10.\r\n" +
                    "That is because there are 48 numbers to choose from.\r\n" +
                    "And 5 (numbers per draw) times 10 = 50, close to 48.\r\n" +
                    "This gives a good look at how often numbers are showing up.\r\n\r\n";                
                }
                else if (game == "USA Cash4Life"){ 
                    returnMe = "The default window size = 12.\r\n" +
                    "That is because there are 60 numbers to choose from.\r\n" +
                    "And 5 (numbers per draw) times 12 = 60.\r\n" +
                    "This gives a good look at how often numbers are showing up.\r\n\r\n";
                }  
                else if (game == "USA Lotto America"){ 
                    returnMe = "The default window size = 10.\r\n" +
                    "That is because there are 52 numbers to choose from.\r\n" +
                    "And 5 (numbers per draw) times 10 = 50, close to 52.\r\n" +
                    "This gives a good look at how often numbers are showing up.\r\n\r\n";                
                }
                else if (game == "USA New York Take 5"){ 
                    returnMe = "The default window size = 8.\r\n" +
                    "That is because there are 39 numbers to choose from.\r\n" +
                    "And 5 (numbers per draw) times 8 = 40, close to 39.\r\n" +
                    "This gives a good look at how often numbers are showing up.\r\n\r\n";                
                }
                
                else if (game == "USA New York Pick 10"){ 
                    returnMe = "The default window size = 4.\r\n" +
                    "That is because there are 80 numbers to choose from.\r\n" +
                    "And 20 (numbers per draw) times 4 = 80.\r\n" +
                    "This gives a good look at how often numbers are showing up.\r\n\r\n";                
                } 
                
                else if (game == "USA Massachusetts Mass Cash"){ 
                    returnMe = "The default window size = 7.\r\n" +
                    "That is because there are 35 numbers to choose from.\r\n" +
                    "And 5 (numbers per draw) times 7 = 35.\r\n" +
                    "This gives a good look at how often numbers are showing up.\r\n\r\n";                
                }                 
                
                
                else if (game == "Canadian 6/49"){ 
                    returnMe = "The default window size = 8.\r\n" +
                    "That is because there are 49 numbers to choose from.\r\n" +
                    "And 6 (numbers per draw) times 8 = 48 (close to 49).\r\n" +
                    "This gives a good look at how often numbers are showing up.\r\n\r\n";                
                }                
                else if (game == "Canadian Ontario 49"){ 
                    returnMe = "The default window size = 8.\r\n" +
                    "That is because there are 49 numbers to choose from.\r\n" +
                    "And 6 (numbers per draw) times 8 = 48 (close to 49).\r\n" +
                    "This gives a good look at how often numbers are showing up.\r\n\r\n";                
                }                 
                else if (game == "Canadian Lotto Max"){ 
                    returnMe = "The default window size = 7.\r\n" +
                    "That is because there are 49 numbers to choose from.\r\n" +
                    "And 7 (numbers per draw) times 7 = 49.\r\n" +
                    "This gives a good look at how often numbers are showing up.\r\n\r\n";                
                } 
                else if (game == "Canadian Lottario"){ 
                    returnMe = "The default window size = 8.\r\n" +
                    "That is because there are 45 numbers to choose from.\r\n" +
                    "And 6 (numbers per draw) times 8 = 48 (close to 45).\r\n" +
                    "This gives a good look at how often numbers are showing up.\r\n\r\n";                
                }                 
                
                else if (game == "Australian Powerball"){ 
                    returnMe = "The default window size = 5.\r\n" +
                    "That is because there are 35 numbers to choose from.\r\n" +
                    "And 7 (numbers per draw) times 5 = 35.\r\n" +
                    "This gives a good look at how often numbers are showing up.\r\n\r\n";                
                } 
                else if (game == "Australian Oz Lotto"){ 
                    returnMe = "The default window size = 7.\r\n" +
                    "That is because there are 45 numbers to choose from.\r\n" +
                    "And 7 (numbers per draw) times 7 = 49 (close to 45).\r\n" +
                    "This gives a good look at how often numbers are showing up.\r\n\r\n";                
                } 
                else if (game == "Australian Monday Lotto"){ 
                    returnMe = "The default window size = 7.\r\n" +
                    "That is because there are 45 numbers to choose from.\r\n" +
                    "And 6 (numbers per draw) times 7 = 42, close to 45.\r\n" +
                    "This gives a good look at how often numbers are showing up.\r\n\r\n";                
                }                 
                else if (game == "Australian Wednesday Lotto"){ 
                    returnMe = "The default window size = 7.\r\n" +
                    "That is because there are 45 numbers to choose from.\r\n" +
                    "And 6 (numbers per draw) times 7 = 42, close to 45.\r\n" +
                    "This gives a good look at how often numbers are showing up.\r\n\r\n";                
                }                
                else if (game == "Australian Saturday Lotto"){ 
                    returnMe = "The default window size = 7.\r\n" +
                    "That is because there are 45 numbers to choose from.\r\n" +
                    "And 6 (numbers per draw) times 7 = 42, close to 45.\r\n" +
                    "This gives a good look at how often numbers are showing up.\r\n\r\n";                
                }                 
                
                else if (game == "European EuroMillions"){ 
                    returnMe = "The default window size = 10.\r\n" +
                    "That is because there are 50 numbers to choose from.\r\n" +
                    "And 5 (numbers per draw) times 10 = 50.\r\n" +
                    "This gives a good look at how often numbers are showing up.\r\n\r\n";                
                } 
                else if (game == "European EuroJackpot"){ 
                    returnMe = "The default window size = 10.\r\n" +
                    "That is because there are 50 numbers to choose from.\r\n" +
                    "And 5 (numbers per draw) times 10 = 50.\r\n" +
                    "This gives a good look at how often numbers are showing up.\r\n\r\n";                
                }                 
                else if (game == "European Viking Lotto"){ 
                    returnMe = "The default window size = 8.\r\n" +
                    "That is because there are 48 numbers to choose from.\r\n" +
                    "And 6 (numbers per draw) times 8 = 48.\r\n" +
                    "This gives a good look at how often numbers are showing up.\r\n\r\n";                
                }                 
                
                else if (game == "Brazilian Mega Sena"){ 
                    returnMe = "The default window size = 10.\r\n" +
                    "That is because there are 60 numbers to choose from.\r\n" +
                    "And 6 (numbers per draw) times 10 = 60.\r\n" +
                    "This gives a good look at how often numbers are showing up.\r\n\r\n";                
                } 
                else if (game == "Brazilian Quina"){ 
                    returnMe = "The default window size = 16.\r\n" +
                    "That is because there are 80 numbers to choose from.\r\n" +
                    "And 5 (numbers per draw) times 16 = 80.\r\n" +
                    "This gives a good look at how often numbers are showing up.\r\n\r\n";                
                } 
                else if (game == "Brazilian TimeMania"){ 
                    returnMe = "The default window size = 12.\r\n" +
                    "That is because there are 80 numbers to choose from.\r\n" +
                    "And 7 (numbers per draw) times 12 = 84 (close to 80).\r\n" +
                    "This gives a good look at how often numbers are showing up.\r\n\r\n";                
                }                                 
                else if (game == "Brazilian LotoMania"){ 
                    returnMe = "The default window size = 5.\r\n" +
                    "That is because there are 100 numbers to choose from.\r\n" +
                    "And 20 (numbers per draw) times 5 = 100.\r\n" +
                    "This gives a good look at how often numbers are showing up.\r\n\r\n";                
                }
                
                // Replaces every space in the shared game field with a dot, so "USA Powerball"
                // becomes "USA.Powerball". After this, the name comparisons in matches and this
                // method fail and the CombosAll headers print the dotted form until do_Games
                // reloads it. A null game throws here.
                game = game.Replace(" ", ".");

                // Generic explanation added for every game, known or not, describing the Current
                // and Totals window methods.
                returnMe = returnMe + "The results depend on the Window Method, Size, and Sort options chosen.\r\n\r\n" +

                "How it works:\r\n\r\n" +        
                  
                "You can use the default window size or input one.\r\n\r\n" + 

                "The results will be listed from the most recent draws to the oldest.\r\n\r\n" +

                "The average totals for each window are listed alongside the draws \r\n" +
                "starting from the most recent draws.\r\n\r\n" +

                "The differences (+/-) from the average totals are listed on the bottom row of each window.\r\n\r\n" +

                "For the Current Window Method, each succesive window will be the same size, \r\n" +
                "and the (+-) from the average sorted by averages or numbers.\r\n\r\n" +

                "For the Totals Window Method, the draws and windows totals averages are added successively, \r\n" +
                "and the (+-) from the average sorted by averages or numbers.\r\n\r\n" +
                 
                
                "The numbers with the lowest minus (-) averages are possibly better numbers to play.\r\n" +
                "You can compare the minus numbers for different windows to see if particular numbers look better to play.\r\n\r\n" +

                "In Notepad, go to Format, and turn off Word Wrap to see the numbers properly.\r\n\r\n";
                

        return returnMe;
    }
    
    /// <summary>
    /// Header for gameball analysis that uses gameball_limit as both the set size and the pool
    /// size; for example 26 appears in both sentences.
    /// </summary>
    public string analysis_gameball_print(){
        String returnMe = "";
        returnMe = "These sorted draws are in sets of " + gameball_limit.ToString() +".\r\n" +
        "That is because there are " + gameball_limit.ToString() + " numbers to choose from.\r\n" +
        "This gives a good look at how often numbers are showing up.\r\n\r\n" +
        
        "In Notepad, go to Format, and turn off Word Wrap to see the numbers properly.\r\n\r\n";
                
       return returnMe;
   }

    /// <summary>
    /// Short intro for the random-generator report, pointing to the summary at its end.
    /// </summary>
    public string random_generator_intro_print(){
        String returnMe = "";
          returnMe = "Scroll down to the bottom to see the summary of this analysis.\r\n\r\n";
                
       return returnMe;
   }
   
   /// <summary>
   /// Fixed summary placed at the end of the random-generator report.
   /// </summary>
   public string random_generator_summary_print(){
        String returnMe = "";
          returnMe = "Summary\r\n\r\n" +
          "As you can see from the above results, the percent difference of the lowest and highest " +
          "totals decrease when generating more numbers, showing the totals tend to average out over time.\r\n" +
          "This suggests that when picking numbers to use, you should use the numbers with the lowest totals.\r\n\r\n";
                
       return returnMe;
   }
       
        /// <summary>
        /// Intro text for the random-analysis option; the 50,000 upper bound is stated only in the
        /// text.
        /// </summary>
        public string randomAnalyze_intro(){
        String returnMe = "";
            
            returnMe = "This method generates up to 50,000 random sets of numbers.\r\n\r\n" + 
            "It checks for matches against the drawn numbers history and produces results that are displayed in a text file.\r\n\r\n" +
            "It offers the option to select the number of the generated random numbers to produce different results for comparison analysis.\r\n\r\n" ;
        
                
       return returnMe;
   }
       
       /// <summary>
       /// Builds the random-analysis results header and ends it with a column header for the
       /// draw-by-draw list that follows; like analysis_nums_print, it also rewrites game.
       /// </summary>
       public string randomAnalyze_print(){
        String returnMe = "";
        returnMe = "This is the result of the random analysis.\r\n\r\n" + 
         "This option generated 10,00 - 50,000 sets of random numbers and checked for maximum matches against the actual numbers history \r\n" +
         "for each draw in the numbers history against the randomly generated sets of numbers.\r\n\r\n" +
         "When you run this operation with different options for the Sort size inputs you can compare the results.\r\n\r\n" +

         "When looking at the bottom of the results, look at the 'Max match average'. \r\n\r\n" +

         "For USA Powerball, for example, this number is 3 numbers 18 numbers of times for 10,000 random draws, and 4 numbers 2 numbers \r\n" +
         "of times for 50,000 random draws.\r\n\r\n" +

         "This means as your game gets more draws, the numbers will match previously drawn numbers more frequently.\r\n\r\n" +

         "Looking at USA Powerball again, if you run the 'Find Best Combinations' option and select 'Average Matches' = 'Yes' \r\n" +
         "for one of the options, the results of the option will show sets of numbers matching the average matches for the \r\n" +
         "last 50 draws, which is 3 matches 4 number of times, close to the max match average of the results of this option for that game.\r\n\r\n" +

         "Likewise if you run this option with 10,000 sets of random numbers generated, for the game USA New York Pick 10, the max match \r\n" +
         "average is 8 numbers 2 numbers of times.\r\n\r\n";
         // Same dot-for-space rewrite of the shared game field as in analysis_nums_print, with the
         // same effects on later name comparisons and printed names, and it also throws if game is
         // null.
         game = game.Replace(" ", ".");
         // Column titles for the rows the caller writes after this header.
         returnMe = returnMe + "Draws    " + "Maximum matches found " + "\r\n\r\n";
                
       return returnMe;
   }
       /// <summary>
       /// CombosAll intro that splices in numbers and game; the 1-4 match range is fixed text, and
       /// the output folder is named relative to the user's file manager, not read from settings.
       /// </summary>
       public string combosAll_intro(){
        String returnMe = "";
          returnMe = "These combinations were generated from the the total possible for the \r\n" + numbers.ToString() + " pick numbers for the " +
          game + " game.\r\n\r\n"+
          "They were filtered by match number to get these results:\r\n\r\n" +
          "Match: No more than 1-4 numbers matching between sets of numbers.\r\n\r\n" +
          "The match number is to reduce the total set of numbers to a\r\n" + 
          "manageable and desirable number of sets of numbers.\r\n\r\n" +          
          "The sorted by matches on the right are each set of numbers showing\r\n" +
          "matches against the numbers history.\r\n\r\n" +
          "A lower number there means a possibly better chance of those\r\n" +
          "numbers being good to use.\r\n\r\n" +
          "Use your File Manager and navigate to the folder\r\n" +
          "\"Lottery Analyzer Expert International/CombosAll\"\r\n" +
          "to find those numbers"
          ;
                
       return returnMe;
   }
   
   /// <summary>
   /// Limited CombosAll intro that also inserts sort_limit; with sort_limit 39 the limit line reads
   /// "No more than 1-2 numbers above 39 appearing".
   /// </summary>
   public string combosAll_limit_intro(){
        String returnMe = "";
          returnMe = "These combinations were generated from the the total possible for the \r\n" + numbers.ToString() + " pick numbers for the " +
          game + " game.\r\n\r\n"+
          "They were filtered by match number to get these results:\r\n\r\n" +
          "Match: No more than 1-3 numbers matching between sets of numbers.\r\n\r\n" +          
          "Limit: No more than 1-2 numbers above " + sort_limit.ToString() + " appearing.\r\n\r\n" +
          "The match number is to reduce the total set of numbers to a\r\n" + 
          "manageable and desirable number of sets of numbers.\r\n\r\n" +
          "The limit number is to get results that reflect a more even\r\n" +
          "distribution of sets of numbers when sorted by matches.\r\n\r\n" +
          "The sorted by matches on the right are each set of numbers showing\r\n" +
          "matches against the numbers history.\r\n\r\n" +
          "A lower number there means a possibly better chance of those\r\n" +
          "numbers being good to use.\r\n\r\n" +
          "Use your File Manager and navigate to the folder\r\n" +
          "\"Lottery Analyzer Expert International/CombosAll\"\r\n" +
          "to find those numbers"
          ;
                
       return returnMe;
   }  
   
       /// <summary>
       /// Builds the CombosAll header from the actual match and limit values; any limit of zero or
       /// below leaves out all three limit sentences. Trace: matches 3, limit 0 gives the
       /// match-only filter line and "No more than 3 numbers matching"; matches 3, limit 2,
       /// sort_limit 39 adds "No more than 2 numbers above 39 appearing" and the distribution
       /// sentence.
       /// </summary>
       public string combosAllMod_print(int matches, int limit){
        String returnMe = "";
          returnMe = "These combinations were generated from the the total possible for the " + numbers.ToString() + " pick numbers for the " +
          game + " game.\r\n\r\n";
          // Same limit > 0 test used at every limit branch below, so the filter wording agrees
          // with which limit sentences appear.
          if (limit > 0) {
              returnMe = returnMe + "They were filtered by match number and limit number to get these results:\r\n\r\n";
              }
          else {
              returnMe = returnMe + "They were filtered by match number number to get these results:\r\n\r\n";
              }
          
          // The match line is always included, and matches is printed as given with no range
          // check.
          returnMe = returnMe + "Match: No more than " + matches.ToString() + " numbers matching between sets of numbers.\r\n\r\n";  
          if (limit > 0) {
              returnMe = returnMe + "Limit: No more than " + limit.ToString() + " numbers above " + sort_limit.ToString() + " appearing.\r\n\r\n";  
          }
          returnMe = returnMe + "The match number is to reduce the total set of numbers to a manageable and desirable number of sets of numbers.\r\n\r\n";
          if (limit > 0) {
            returnMe = returnMe + "The limit number is to get results that reflect a more even distribution of sets of numbers when sorted by matches.\r\n\r\n";
          }
          returnMe = returnMe + "The sorted by matches on the right are each set of numbers showing matches against the numbers history.\r\n\r\n"; 
          returnMe = returnMe + "A lower number there means a possibly better chance of those numbers being good to use.\r\n" ;
                
       return returnMe;
   }   
   
   
    /// <summary>
    /// Shows errorMessage in a modal box only when it is non-empty, then clears it, so a second
    /// call with nothing new shows nothing.
    /// </summary>
    public void displayErrorMessage(){
        if (errorMessage != "") {
            System.Windows.Forms.MessageBox.Show(errorMessage);
        }   
            // Cleared on every call, even when nothing was shown, so each message is displayed at
            // most once.
            errorMessage = "";
    }
    
}
}
