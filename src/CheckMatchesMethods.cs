/*
 * Checks a player's entered lottery numbers against the stored draws, and also compares each past
 * draw with earlier draws or with random number sets, reporting how many numbers matched. The
 * player checks read the space-separated text in checkInput and pass it through
 * checkMatchesInputValidate. That method fills a 1-based array with the picks first and the game
 * balls at Numbers + 1 and Numbers + 2, and the draws are then read live from the shared Config
 * (c.nums, c.xball, c.xball2, c.drawdate, c.draws). checkMatches and checkMatches_lm show one
 * message with the best tier over all draws. checkNumbers and checkNumbers_lm fill matchingNumbers
 * for about the last year, and one of them must run before checkNumbersOutput writes that file.
 * The history routines store a best tier and its count per draw in checkMatchesHistCombos and text
 * in checkMatchesHist, which checkMatchesHistoryOutput writes, while small integer game-ball codes
 * from checkMatchesXball and checkXballs decide tiers 5 to 8.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Lottery_C_Sharp
{
    public class CheckMatchesMethods
    {
        // tentatively, this may limit check_matches_history to last 20000 lottery drawings or less
        public const int DRAWS_LIMIT = 20000;

        /// <summary>
        /// Game name, used here only in the column heading of checknumbers.txt.
        /// </summary>
        public string Game;
        /// <summary>
        /// Total count of values the player must type, game balls included; validation rejects any
        /// other count and subtracts one slot per game ball, at most two, to find how many are
        /// picks.
        /// </summary>
        public int CheckMatchesInputSize;
        public int Numbers;
        /// <summary>
        /// Copied from Numbers in do_Config; check() reads it for methods 2 and 4 but overwrites
        /// the result with 50 or 10 straight after.
        /// </summary>
        public int Numbers_lm;
        /// <summary>
        /// XBalls controls only the GB and GB2 columns in the two output files, while GameBalls
        /// below controls how many balls are parsed, validated and matched.
        /// </summary>
        public int XBalls;
        public int GameBalls;
        /// <summary>
        /// Highest allowed pick. The value 99 also selects the 50-value random sets and prompt, and
        /// in a 20-number game lets 0 count as a valid pick.
        /// </summary>
        public int NumCurrLimit;
        /// <summary>
        /// Highest allowed game ball; the lowest is always 1.
        /// </summary>
        public int XCurrLimit;
        /// <summary>
        /// Folder prefix joined directly to the output file names, so it needs its own trailing
        /// separator.
        /// </summary>
        public string outputFolderGame;
        /// <summary>
        /// Number of rows the last checkNumbers or checkNumbers_lm run filled in matchingNumbers,
        /// counted back from the newest draw; checkNumbersOutput writes exactly that many rows.
        /// </summary>
        public int matchingNumbersTotal;
        /// <summary>
        /// Multiplied by 52 to size the one-year window in checkNumbers and checkNumbers_lm; for
        /// example, 2 draws a week gives 104 draws back from the newest.
        /// </summary>
        public int drawingsPerWeek;

        /// <summary>
        /// Result text per draw number from the history routines, printed as the last column of
        /// checkmatcheshistory.txt.
        /// </summary>
        public string[] checkMatchesHist = new string[DRAWS_LIMIT + 1];

        /// <summary>
        /// Per draw number, column 1 holds the best tier found and column 2 how many compared rows
        /// reached that tier; column 0 is never written.
        /// </summary>
        public int[,] checkMatchesHistCombos = new int[DRAWS_LIMIT + 1, 3];

        /// <summary>
        /// Result text per draw number from checkNumbers or checkNumbers_lm; only the window those
        /// methods cover is filled.
        /// </summary>
        public string[] matchingNumbers = new string[DRAWS_LIMIT + 1];

        /// <summary>
        /// 1-based validated input for checkNumbers, with picks from slot 1 and game balls at
        /// Numbers + 1 and Numbers + 2. Ten slots allow index 9 at most, for example seven picks
        /// plus one ball at slot 8.
        /// </summary>
        public int[] numbersToCheck = new int[10];

        /// <summary>
        /// Validated input for checkNumbers_lm and the 20-number listing in checkNumbersOutput,
        /// 1-based with room for 51 values.
        /// </summary>
        public int[] numbersToCheck_lm = new int[51 + 1];

        public const int RANDOM_LIMIT = 20000;  // so at most 20,000 combinations of random numbers for check_matches_history_lm
        /// <summary>
        /// Highest value matchesFindRandom may draw, 99 or 80, set from NumCurrLimit by the history
        /// _lm routines.
        /// </summary>
        public int randomCurrLimit;

        /// <summary>
        /// How many distinct random values fill each row: 50 when NumCurrLimit is 99, otherwise 10.
        /// </summary>
        public int randomNumbersSize;  // either 50 or less, 10 is maximum

        /// <summary>
        /// Rows are indexed by draw number from 1 and columns from 1 to randomNumbersSize, leaving
        /// row 0 and column 0 unused. With RANDOM_LIMIT rows, the highest usable draw number is
        /// RANDOM_LIMIT - 1.
        /// </summary>
        public int[,] randomNumbers = new int[RANDOM_LIMIT, 50 + 1];

        public Func<bool> method;
        /// <summary>
        /// Chooses the prompt in check(): 1 and 3 ask for Numbers picks, 2 and 4 for 50 or 10
        /// values, and 3 and 4 add the past-year wording. Any other value leaves label1 untouched
        /// and the count blank.
        /// </summary>
        public int methodNumber;

        /// <summary>
        /// Raw space-separated input that every player check reads and validates, so it must be set
        /// before one is called.
        /// </summary>
        public string checkInput;

	    /// <summary>
	    /// Shared draw data and settings; c.nums[draw, position], c.xball, c.xball2, c.drawdate and
	    /// c.draws are read live on each call, unlike the fields copied in do_Config.
	    /// </summary>
	    public Config c;

        public CheckMatchesMethods(Config c)
        {
            // Must be stored before do_Config runs, because every setting is read from it.
            this.c = c;
            do_Config();
        }

        /// <summary>
        /// Copies the settings into fields once. Later changes to c reach these fields only if
        /// do_Config runs again, while draw data in c is always read directly.
        /// </summary>
        public void do_Config()
        {
            this.Game = this.c.Game;
            this.CheckMatchesInputSize = this.c.CheckMatchesInputSize;
            this.Numbers = this.c.Numbers;
            this.XBalls = this.c.XBalls;
            this.GameBalls = this.c.GameBalls;
            this.NumCurrLimit = this.c.NumCurrLimit;
            this.XCurrLimit = this.c.XCurrLimit;
            this.outputFolderGame = this.c.outputFolderGame;
            this.drawingsPerWeek = this.c.DrawsPerWeek;
            // Numbers_lm takes the same value as Numbers here.
            this.Numbers_lm = this.Numbers;
        }


        public void check()
        {
            // The dialog receives this object; its two labels are filled below before it is shown.
            Dialog_Check_Matches f = new Dialog_Check_Matches(this);  // pass this as the parent class object

            string str = "";
            string str3 = "";
            string str4 = "";
            string str5 = "";
            string str6 = "";

            // str builds label1's text, and str6 ends up as the count of numbers the player is
            // asked to enter.
            if ( this.methodNumber == 1 )
            {
                str = "Enter your numbers to check for matches with the previously drawn numbers." + "\r\n\r\n";
                str = str + "Make sure there are spaces between the numbers." + "\r\n\r\n";
                str = str + "This option will check your numbers against the stored numbers from the input file." + "\r\n\r\n";
                str = str + "It will find if the entered numbers have 2, 3, 4, 5, 6, 7 or 8 number matches from the" + "\r\n";
                str = str + "previous drawings.";
                f.label1.Text = str;

                // For methods 1 and 3 the count shown is Numbers, the size of one draw.
                str6 = this.Numbers.ToString();
            }
            else if ( this.methodNumber == 2 )
            {
                str = "Enter your numbers to check for matches with the previously drawn numbers." + "\r\n\r\n";
                str = str + "Make sure there are spaces between the numbers." + "\r\n\r\n";
                str = str + "This option will check your numbers against the stored numbers from the input file." + "\r\n\r\n";
                f.label1.Text = str;

                str6 = this.Numbers_lm.ToString();

                // For the larger entry sets the count shown depends only on NumCurrLimit: 99 means
                // 50 values and anything else means 10, the same split as randomNumbersSize in the
                // history routines.
                if ( this.c.NumCurrLimit == 99 )
                {
                    str6 = "50";
                }
                else
                {
                    str6 = "10";
                }
            }
            else if ( this.methodNumber == 3 )  // check_matches_history
            {
                str = "Enter your numbers to check for matches with the previously drawn numbers" + "\r\n";
                str = str + "for the past year." + "\r\n\r\n";
                str = str + "Make sure there are spaces between the numbers." + "\r\n\r\n";
                str = str + "This option will check your numbers against the stored numbers from the input file." + "\r\n\r\n";
                str = str + "It will find if the entered numbers have 2, 3, 4, 5, 6, 7 or 8 number matches from the" + "\r\n";
                str = str + "previous drawings.";
                f.label1.Text = str;

                str6 = this.Numbers.ToString();
            }
            else if ( this.methodNumber == 4 )
            {
                str = "Enter your numbers to check for matches with the previously drawn numbers" + "\r\n";
                str = str + "for the past year." + "\r\n\r\n";
                str = str + "Make sure there are spaces between the numbers." + "\r\n\r\n";
                str = str + "This option will check your numbers against the stored numbers from the input file." + "\r\n\r\n";
                f.label1.Text = str;

                str6 = this.Numbers_lm.ToString();

                if ( this.c.NumCurrLimit == 99 )
                {
                    str6 = "50";
                }
                else
                {
                    str6 = "10";
                }
            }

            // label6 on the dialog box
            str3 = "Enter the";
            // str4 is appended only when the game has at least one game ball.
            str4 = "Enter the Game ball(s): 1-";
            str5 = "pick numbers";

            // Only a 20-number game with limit 99 allows 0, matching lowestNum in
            // checkMatchesInputValidate; method 2 there gives "Enter the 50 pick numbers 0-99."
            if ( this.Numbers == 20 && this.NumCurrLimit == 99 )
            {
                // this allows zero as a pick number
                string temp = " 0-";
                str = str3 + " " + str6 + " " + str5 + temp + this.NumCurrLimit + "." ;
            }
		    else
		    {
			    str = str3 + " " + str6 + " " + str5 + " 1-" + this.NumCurrLimit + "." ;
		    }

            // For example, with XCurrLimit 26 this adds " Enter the Game ball(s): 1-26."
            if ( this.GameBalls > 0 )
            {
                str = str + " " + str4 + this.XCurrLimit + "." ;
            }

            f.label6.Text = str;

            // Show() opens the dialog non-modally, so check() returns at once without waiting for
            // input.
            f.Show();
        }




        public void checkTask()
        {
        }





        /// <summary>
        /// Checks the raw text in Temp1 and writes parsed values into check_nums from index 1.
        /// Returns an empty string on success, otherwise the message to show. Tests run in this
        /// order: empty text, token count, integer parsing, ranges, duplicate picks, equal game
        /// balls. A failure from the range test on leaves check_nums already partly overwritten.
        /// </summary>
        public string checkMatchesInputValidate(string Temp1, ref int[] check_nums)
        {
            string result;
            int n;
            int j;
            bool invalidNum;
            int temp1;
            char[] splitter = new char[] {' '};
		    int temp3;
			string[] temp4 = new string[80 + 1];

            invalidNum = false;
            // n is how many leading slots the duplicate test covers: Numbers, or the whole input
            // size for 20-number games.
            n = this.Numbers;

		    if ( this.Numbers == 20 ) 
            {
			    n = this.CheckMatchesInputSize;
            }

            result = "";


            if ( Temp1 == "" ) 
            {
                result = "You must enter the numbers. Please try again.";
                return result;
            }

            // Splitting on single spaces yields empty tokens for repeated spaces, so the loop
            // packs the non-empty ones to the front and leaves temp3 at the index of the last one.
            // For example, "3  17 42" splits into "3", "", "17", "42", packs to 3, 17, 42, and
            // ends with temp3 = 2.
            temp4 = Temp1.Split( splitter );
		    temp3 = -1;


            for ( int i = 0; i < temp4.Length; i++ )
            {
				if ( temp4[i] != "" ) 
                {
					temp3++;
					temp4[temp3] = temp4[i];
				}
			}

			// temp3 + 1 is the number of real tokens, and it must equal CheckMatchesInputSize
			// exactly.
			if ( temp3 != this.CheckMatchesInputSize - 1 ) 
            {
				result = "You must enter exactly this many numbers: " + this.CheckMatchesInputSize + ".\r\n" + "Please try again.";
				return result;
			}


			j = 0;

			// This pass only tries the parse and stops at the first bad token; the values are
			// converted again below once every token is known to be an integer.
			for ( int i = 0; i <= this.CheckMatchesInputSize - 1; i++ )
            {
				try
                {
					temp1 = int.Parse( temp4[j] );
                }
				catch
                {
					invalidNum = true;
					break;
				}
				j++;
			}


			if ( invalidNum ) 
            {
				result = "Please enter valid numbers. Please try again.";
				return result;
			}


			j = 0;

		

			// These console lines only trace progress and have no effect on the result.
			Console.WriteLine("checkMatchesInputValidate this far 1 ...");
			Console.WriteLine("CheckMatchesInputSize = " + CheckMatchesInputSize);
            // temp becomes the pick count: the input size less one slot per game ball, at most
            // two. For example, size 7 with two game balls gives 5 picks.
            int temp = CheckMatchesInputSize;
            // and convert them to integers
            // don't include xballs
			if ( this.GameBalls > 0 ) 
            {
                temp--;
                if ( this.GameBalls > 1 ) 
                {
                    temp--;
                }
			}

		    // Picks go into slots 1 to temp, and slot 0 is never written.
		    for ( int i = 1; i <= temp; i++ )
            {
				check_nums[i] = Convert.ToInt32( temp4[j] );
				Console.WriteLine("check_nums[i] = " + check_nums[i]);
				j++;
			}


            // gameball(s)
			if ( this.GameBalls > 0 ) 
            {
				Console.WriteLine("Numbers = " + Numbers);
				// Game balls go to fixed slots Numbers + 1 and Numbers + 2, which
				// checkMatchesXball reads as slots 6, 7 or 8 depending on Numbers. The picks and
				// balls are contiguous when the pick count equals Numbers.
				check_nums[Numbers + 1] = Convert.ToInt32( temp4[j] );
				Console.WriteLine("check_nums[Numbers + 1] = " + check_nums[Numbers + 1]);
				j++;

				if ( this.GameBalls > 1 ) 
                {
					check_nums[Numbers + 2] = Convert.ToInt32( temp4[j] );
				}
			}



			// Picks normally start at 1; only a 20-number game with limit 99 allows 0.
			int lowestNum = 1;

		    if ( this.Numbers == 20 && this.NumCurrLimit == 99 )
            {
			    lowestNum = 0;
            }

			Console.WriteLine("checkMatchesInputValidate this far 2 ...");

		    // temp1 now counts the picks to range-check: Numbers, or the pick count worked out
		    // above for 20-number games.
		    temp1 = this.Numbers;

		    if ( this.Numbers == 20 ) 
            {
			    temp1 = temp;
            }


		    for ( int i = 1; i <= temp1; i++ )
            {
			    if ( check_nums[i] < lowestNum || check_nums[i] > this.NumCurrLimit )
                {
				    invalidNum = true;
                }
			}


            // numbers before gameballs
		    if ( this.GameBalls > 0 ) 
            {
                // Each game ball must lie in 1 to XCurrLimit.
                temp3 = check_nums[Numbers + 1];
                if ( temp3 < 1 || temp3 > this.XCurrLimit )
                {
                    invalidNum = true;
                }
            

                if ( this.GameBalls > 1 ) 
                {
                    temp3 = check_nums[Numbers + 2];
				    if ( temp3 < 1 || temp3 > this.XCurrLimit ) 
                    {
					    invalidNum = true;
				    }
			    }
		    }

				
		    // exit out before last for loop of current procedure
		    if ( invalidNum )
            {
				result = "The entered numbers were out of range. Please try again.";
				return result;
			}


            // The next set of code tests if any of the chosen numbers are duplicated.
            // All of the lotteries Lucky For Life to Lotto America have all the numbers
            // except the gameball(s) to be different.
		    for ( int i = 1; i <= this.CheckMatchesInputSize; i++ ) 
            {
				// Pairs are compared only up to slot n, so for ordinary games the game balls at
				// Numbers + 1 and beyond stay out of this test, and outer passes beyond n do
				// nothing. For example, picks 4 9 4 set invalidNum at i = 1, j2 = 3.
				for ( int j2 = i + 1; j2 <= n; j2++ ) 
                {
					if ( check_nums[i] == check_nums[j2] ) 
                    {
						invalidNum = true;
					}
				}
			}


		    if ( invalidNum ) 
            {
				result = "Some of the numbers were equal. Please try again.";
                return result;
	        }

		    // Two game balls must differ from each other; this is the last test, so an empty
		    // result means every check passed.
		    if ( this.GameBalls > 1 ) 
            {
		        if ( check_nums[Numbers + 1] == check_nums[Numbers + 2] ) 
                {
				    result = "The Game balls were equal. Please try again.";
				    return result;
			    }
		    }


            return result;
	    }





        /// <summary>
        /// Validates checkInput, then compares it with every stored draw and shows one message box
        /// naming the highest tier any draw reached and how many draws reached it. Returns false
        /// only when validation fails.
        /// </summary>
        public bool checkMatches()
        {
            string[] myStringArray = new string[20];

            char[] Splitter = new char[1] {' '};

            string result;
            // Validated values land here, with picks from slot 1 and balls at Numbers + 1 and + 2;
            // ten slots fit a seven-number game with one ball at slot 8.
            int[] tempArray = new int[10];

		    bool ballMatch2;
            bool ballMatch3;
            bool ballMatch4;
            bool ballMatch5;
            bool ballMatch5X;
            bool ballMatch5XX;
            bool ballMatch5XXX;
            int ballMatch2C;
            int ballMatch3C;
            int ballMatch4C;
            int ballMatch5C;
            int ballMatch5XC;
		    int ballMatch5XXC;
		    int ballMatch5XXXC;
            int matchCount;

		    string temp1 = "";
		    string temp2 = "";
            bool displayResults = false;

            temp1 = this.checkInput;

            Console.WriteLine("checkMatches this far 1 ...");
            temp2 = checkMatchesInputValidate( temp1, ref tempArray );
            Console.WriteLine("checkMatches this far 2 ...");

		    if ( temp2 != "" ) 
            {
			    MessageBox.Show( temp2 );
                return false;
            }
            

            // The tier flags and counts are set once before the draw loop, so they accumulate
            // across all draws, and each flag records whether any draw reached its tier.
            ballMatch2 = false;
            ballMatch3 = false;
            ballMatch4 = false;
            ballMatch5 = false;
            ballMatch5X = false;
		    ballMatch5XX = false;
		    ballMatch5XXX = false;
            ballMatch2C = 0;
            ballMatch3C = 0;
		    ballMatch4C = 0;
		    ballMatch5C = 0;
            ballMatch5XC = 0;
		    ballMatch5XXC = 0;
		    ballMatch5XXXC = 0;

		    for ( int k2 = 1; k2 <= this.c.draws; k2++ ) 
            {
			    matchCount = 0;
			    // Counts equal pairs between the draw's numbers and the first Numbers entered
			    // values. The entered picks were checked distinct, so each draw number adds at
			    // most one.
			    for ( int i2 = 1; i2 <= this.Numbers; i2++ ) 
                {
                    for ( int j2 = 1; j2 <= this.Numbers; j2++ ) 
                    {
					    if ( this.c.nums[k2, i2] == tempArray[j2] ) 
                        {
						    matchCount ++;
					    }
                    }
			    }

			    // temp3 is the game-ball code from checkMatchesXball, which the layout branches
			    // below read.
			    int temp3 = this.checkMatchesXball( k2, tempArray );

			    // Two to four matches count the same in every game; zero or one match adds to no
			    // tier.
			    if ( matchCount == 2 ) 
                {
				    ballMatch2 = true;
				    ballMatch2C ++;
			    }
			    else if ( matchCount == 3 ) 
                {
				    ballMatch3 = true;
				    ballMatch3C ++;
			    }
                else if ( matchCount == 4 ) 
                {
				    ballMatch4 = true;
				    ballMatch4C ++;
			    }


                // the gameball test depends on whether it is Lucky For Life or Lotto America
			    if ( this.Numbers == 5 && this.GameBalls == 1 ) 
                {
				    // Five picks with one ball: five numbers without the ball is tier 5, and five
				    // numbers plus the ball (code 3) is reported as tier 6.
				    if ( matchCount == 5 && temp3 == -1 ) 
                    {
					    ballMatch5 = true;
					    ballMatch5C ++;
				    }
				    else if ( matchCount == 5 && temp3 == 3 ) 
                    {
					    ballMatch5X = true;
					    ballMatch5XC ++;
				    }
			    }
			    else if ( this.Numbers == 5 && this.GameBalls == 2 ) 
                {
				    // With two balls, code 0, 1 or 2 counts the balls matched, so five numbers
				    // plus none, one or both balls become tiers 5, 6 and 7.
				    if ( matchCount == 5 && temp3 == 0 ) 
                    {
					    ballMatch5 = true;
					    ballMatch5C ++;
				    }
				    else if ( matchCount == 5 && temp3 == 1 ) 
                    {
					    ballMatch5X = true;
					    ballMatch5XC ++;
				    }
				    else if ( matchCount == 5 && temp3 == 2 ) 
                    {
					    ballMatch5XX = true;
					    ballMatch5XXC ++;
				    }
			    }
			    else if ( this.Numbers == 6 && this.GameBalls == 1 ) 
                {
				    // Six picks with one ball: five numbers is tier 5, six without the ball is
				    // tier 6, and six plus the ball (code 4) is tier 7.
				    if ( matchCount == 5 ) 
                    {
					    ballMatch5 = true;
					    ballMatch5C ++;
				    }
				    else if ( matchCount == 6 && temp3 == -1 ) 
                    {
					    ballMatch5X = true;
					    ballMatch5XC ++;
				    }

                    if ( matchCount == 6 && temp3 == 4 ) 
                    {
					    ballMatch5XX = true;
					    ballMatch5XXC ++;
				    }
			    }
			    else if ( ( this.Numbers == 6 || this.Numbers == 7 ) && this.GameBalls == 0 ) 
                {
				    // Games without game balls map the match count straight to the tier: 5, 6 or
				    // 7.
				    if ( matchCount == 5 ) 
                    {
					    ballMatch5 = true;
					    ballMatch5C ++;
				    }
				    else if ( matchCount == 6 ) 
                    {
					    ballMatch5X = true;
					    ballMatch5XC ++;
				    }
				    else if ( matchCount == 7 ) 
                    {
                        ballMatch5XX = true;
                        ballMatch5XXC ++;
				    }
			    }
			    else if ( this.Numbers == 7 && this.GameBalls == 1 ) 
                {
				    // Seven picks with one ball: five and six map straight, seven without the ball
				    // is tier 7, and seven plus the ball (code 4) is tier 8. Any layout not
				    // handled above puts no draw into tier 5 or higher.
				    if ( matchCount == 5 ) 
                    {
					    ballMatch5 = true;
					    ballMatch5C ++;
				    }
				    else if ( matchCount == 6 ) 
                    {
					    ballMatch5X = true;
					    ballMatch5XC ++;
				    }
				    else if ( matchCount == 7 && temp3 == -1 ) 
                    {
                        ballMatch5XX = true;
                        ballMatch5XXC ++;
				    }
				    else if ( matchCount == 7 && temp3 == 4 ) 
                    {
					    ballMatch5XXX = true;
                        ballMatch5XXXC ++;
				    }
			    }
            }



            result = "";
		    // message output box
		    string temp4 = "";
		    string temp5 = "";
            displayResults = false;

			// Only the highest tier reached is reported, with its draw count. For example, if 3
			// draws matched 4 numbers and 1 draw reached tier 5, the message is "Matches: 5
			// numbers 1 numbers of times."
			if ( ballMatch5XXX ) 
            {
				temp4 = "8";
				temp5 = "" + ballMatch5XXXC;
				displayResults = true;
			}
            else if ( ballMatch5XX ) 
            {
				temp4 = "7";
				temp5 = "" + ballMatch5XXC;
				displayResults = true;
			}
			else if ( ballMatch5X ) 
            {
				temp4 = "6";
				temp5 = "" + ballMatch5XC;
				displayResults = true;
			}
			else if ( ballMatch5 ) 
            {
				temp4 = "5";
				temp5 = "" + ballMatch5C;
				displayResults = true;
			}
            else if ( ballMatch4 ) 
            {
				temp4 = "4";
				temp5 = "" + ballMatch4C;
				displayResults = true;
			}
            else if ( ballMatch3 ) 
            {
				temp4 = "3";
				temp5 = "" + ballMatch3C;
				displayResults = true;
			}
            else if ( ballMatch2 ) 
            {
				temp4 = "2";
				temp5 = "" + ballMatch2C;
				displayResults = true;
			}
		    else
            {
				// Reached when every draw had zero or one matching number.
				result = "Your numbers did not have any matches or there was only 1 number matching.";
            }

		    if ( displayResults ) 
            {
			    result = "Matches: " + temp4 + " numbers " + temp5 + " numbers of times.";
		    }

		    MessageBox.Show( result );

            return true;
        } // end function checkMatches














        /// <summary>
        /// Matches all CheckMatchesInputSize entered values against each draw's Numbers values,
        /// with no game-ball handling. It reports the highest count any draw reached and how many
        /// draws reached it, and returns false only when validation fails.
        /// </summary>
        public bool checkMatches_lm()
        {
            string[] Temp3 = new string[80];
            char[] Splitter = new char[1] {' '};
            string result;
            int i;
            int[] tempArray = new int[51 + 1];

            // XO and XOC are indexed by match count 0 to 20: whether any draw hit that count, and
            // how many draws did.
            bool[] XO = new bool[20 + 1];
            int[] XOC = new int[20 + 1];

            int Temp1;
            string Temp2 = "";

            Temp2 = checkInput;

            Temp2 = checkMatchesInputValidate( Temp2, ref tempArray );

            if ( Temp2 != "" ) 
            {
				MessageBox.Show( Temp2 );

                return false;
            }


            for ( i = 0; i <= 20; i++ )
            {
                XO[i] = false;
                XOC[i] = 0;
            }


            for ( int i2 = 1; i2 <= this.c.draws; i2++ )
            {
				Temp1 = 0;

                // The entered values were checked distinct, so each draw number matches at most
                // one of them and Temp1 stays at most Numbers, which fits XO's 21 slots for draws
                // of up to 20 numbers.
                for ( int j2 = 1; j2 <= this.Numbers; j2++ ) 
                {
                    for ( int k2 = 1; k2 <= this.CheckMatchesInputSize; k2++ ) 
                    {
                        if ( this.c.nums[i2, j2] == tempArray[k2] ) 
                        {
                            Temp1++;
                        }
                    }
                }

                XO[Temp1] = true;
                XOC[Temp1] = XOC[Temp1] + 1;
            }


            
            result = "";
			string Temp4 = "Matches found:";
			string Temp5 = "numbers";
			string Temp6 = "number of times.";

            // Scans from the highest possible count down and stops at the first count seen; if
            // that is 0, no draw shared any number. For example, counts of 3 in five draws and 6
            // in two draws report 6 numbers, 2 times.
            for ( i = 20; i >= 0; i-- )
            {
                if ( XO[i] )
                {
                    if ( i != 0 ) 
                    {
                        result = Temp4 + " " + i + " " + Temp5 + " " + XOC[i] + " " + Temp6 + "." ;
                        break;
                    }
                    else
                    {
                        result = "Your numbers did not have any numbers matching.";
                        break;
                    }
                }
            }

            MessageBox.Show( result );

            return true;
        } // checkMatches_lm










        /// <summary>
        /// Validates checkInput into numbersToCheck, then stores a result sentence in
        /// matchingNumbers for each draw in about the last year, for checkNumbersOutput to write.
        /// It shows a message only when validation fails, and only then returns false.
        /// </summary>
        public bool checkNumbers()
        {
            string[] Temp3 = new string[20];
            char[] Splitter = new char[1] {' '};
            bool all_ok = true;

            // tests for 1 match 
            bool ballMatch1;
            bool ballMatch2;
            bool ballMatch3;
            bool ballMatch4;
            bool ballMatch5;
            bool ballMatch5X;
            bool ballMatch5XX;
            bool ballMatch5XXX;

            string Temp1 = "";
            string Temp2;
            int matchCount;

            Temp1 = this.checkInput;

            Temp2 = checkMatchesInputValidate( Temp1, ref this.numbersToCheck );

		    if ( Temp2 != "" ) 
            {
			    MessageBox.Show( Temp2 );
                return false;
            }


            int k;  // define a temp var, k
			matchCount = 0;


			k = 0;
			// The window is one year: drawingsPerWeek * 52 draws back from the newest.
			k = this.drawingsPerWeek * 52;

			// When the history is a year or shorter, the window is capped at draws - 1 so the
			// loop stops at draw 1 and never reaches index 0.
			if ( k >= this.c.draws ) 
            {
				k = this.c.draws - 1;
            }


            matchingNumbersTotal = 0;

            // Covers k + 1 draws, newest first, down to draws - k. For example, 2 draws a week and
            // 500 draws give k = 104, so draws 500 down to 396 are checked.
            for ( int k2 = this.c.draws; k2 >= this.c.draws - k; k2-- )
            {
                // Unlike checkMatches, the flags are reset for each draw because each draw gets
                // its own sentence.
                ballMatch1 = false;
                ballMatch2 = false;
                ballMatch3 = false;
                ballMatch4 = false;
                ballMatch5 = false;
				ballMatch5X = false;
				ballMatch5XX = false;
				ballMatch5XXX = false;

                matchCount = 0;

                for ( int i2 = 1; i2 <= this.Numbers; i2++ )
                {
                    for ( int j2 = 1; j2 <= this.Numbers; j2++ ) 
                    {
                        if ( this.c.nums[k2, i2] == this.numbersToCheck[j2] ) 
                        {
						    matchCount ++;
                        }
                    }
                }

			    int temp3 = this.checkMatchesXball( k2, this.numbersToCheck );

				// A single match is reported here, unlike in checkMatches, while zero matches sets
				// no flag.
				if ( matchCount == 1 ) 
                {
					ballMatch1 = true;
                }
				else if ( matchCount == 2 ) 
                {
					ballMatch2 = true;
                }
				else if ( matchCount == 3 ) 
                {
					ballMatch3 = true;
                }
				else if ( matchCount == 4 ) 
                {
					ballMatch4 = true;
                }


			    // Same layout rules and game-ball codes as in checkMatches, giving tiers 5 to 8.
			    if ( this.Numbers == 5 && this.GameBalls == 1 ) 
                {
				    if ( matchCount == 5 && temp3 == -1 ) 
                    {
					    ballMatch5 = true;
				    }
					else if ( matchCount == 5 && temp3 == 3 ) 
                    {
						ballMatch5X = true;
                    }
			    }
			    else if ( this.Numbers == 5 && this.GameBalls == 2 ) 
                {
				    if ( matchCount == 5 && temp3 == 0 ) 
                    {
					    ballMatch5 = true;
                    }
				    else if ( matchCount == 5 && temp3 == 1 ) 
                    {
						ballMatch5X = true;
                    }
				    else if ( matchCount == 5 && temp3 == 2 ) 
                    {
						ballMatch5XX = true;
                    }
			    }
			    else if ( this.Numbers == 6 && this.GameBalls == 1 ) 
                {
				    if ( matchCount == 5 ) 
                    {
					    ballMatch5 = true;
                    }
				    else if ( matchCount == 6 && temp3 == -1 ) 
                    {
						ballMatch5X = true;
                    }

                    if ( matchCount == 6 && temp3 == 4 ) 
                    {
						ballMatch5XX = true;
                    }
			    }
			    else if ( ( this.Numbers == 6 || this.Numbers == 7 ) && this.GameBalls == 0 ) 
                {
				    if ( matchCount == 5 ) 
                    {
					    ballMatch5 = true;
                    }
				    else if ( matchCount == 6 ) 
                    {
						ballMatch5X = true;
                    }
				    else if ( matchCount == 7 ) 
                    {
						ballMatch5XX = true;
                    }
			    }
			    else if ( this.Numbers == 7 && this.GameBalls == 1 ) 
                {
				    if ( matchCount == 5 ) 
                    {
					    ballMatch5 = true;
                    }
				    else if ( matchCount == 6 ) 
                    {
						ballMatch5X = true;
                    }
				    else if ( matchCount == 7 && temp3 == -1 ) 
                    {
						ballMatch5XX = true;
                    }
				    else if ( matchCount == 7 && temp3 == 4 ) 
                    {
						ballMatch5XXX = true;
                    }
				}



                // report the results of matching the numbers and the gameballs
				string temp4 = "Your numbers found this many matches:";
				string temp5 = "The gameball(s) matched.";
				string temp6 = "At least the gameball(s) matched.";

				// Picks this draw's highest tier and appends the ball note whenever xballMatch
				// reports a matched ball, even for tier 2 or 1. When no number matched, a ball
				// match alone gives the "At least" sentence.
				if ( ballMatch5XXX ) 
                {
					Temp2 = temp4 + " 8.";


					if ( xballMatch( temp3 ) ) 
                    {
						Temp2 = Temp2 + " " + temp5;
                    }
				}
                else if ( ballMatch5XX ) 
                {
					Temp2 = temp4 + " 7.";

					if ( xballMatch( temp3 ) ) 
                    {
						Temp2 = Temp2 + " " + temp5;
                    }
				}
				else if ( ballMatch5X ) 
                {
					Temp2 = temp4 + " 6.";

					if ( xballMatch( temp3 ) ) 
                    {
						Temp2 = Temp2 + " " + temp5;

                    }
				}
				else if ( ballMatch5 ) 
                {
					Temp2 = temp4 + " 5.";

					if ( xballMatch( temp3 ) ) 
                    {
						Temp2 = Temp2 + " " + temp5;
                    }
				}
			    else if ( ballMatch4 ) 
                {
				    Temp2 = temp4 + " 4.";

				    if ( xballMatch( temp3 ) ) 
                    {
					    Temp2 = Temp2 + " " + temp5;
                    }
			    }
			    else if ( ballMatch3 ) 
                {
				    Temp2 = temp4 + " 3.";

				    if ( xballMatch( temp3 ) ) 
                    {
					    Temp2 = Temp2 + " " + temp5;
                    }
			    }
			    else if ( ballMatch2 ) 
                {
				    Temp2 = temp4 + " 2.";

				    if ( xballMatch( temp3 ) ) 
                    {
					    Temp2 = Temp2 + " " + temp5;
                    }
			    }
			    else if ( ballMatch1 ) 
                {
				    Temp2 = temp4 + " 1.";

				    if ( xballMatch( temp3 ) ) 
                    {
					    Temp2 = Temp2 + " " + temp5;
                    }
			    }
				else if ( xballMatch( temp3 ) ) 
                {
					Temp2 = temp6;
                }
			    else
                {
				    Temp2 = "Your numbers did not have any matches.";
                }



			    // Stored by draw number so checkNumbersOutput reads the rows back in the same
			    // order.
			    this.matchingNumbers[k2] = Temp2;

			    // Ends at k + 1, the number of rows filled.
			    this.matchingNumbersTotal ++;
            }



            return( all_ok );
        } // end function checkNumbers










        /// <summary>
        /// Like checkNumbers, but matches all entered values from numbersToCheck_lm against each
        /// draw in the one-year window and stores only how many matched, with no game-ball
        /// handling. Returns false only when validation fails.
        /// </summary>
        public bool checkNumbers_lm()
        {
            int j;
            string result = "";
            bool all_ok = true;

            bool[] XO = new bool[20 + 1];

            string Temp1 = "";
            string Temp2;

            int Temp3;

            Temp1 = this.checkInput;

            Temp2 = checkMatchesInputValidate( Temp1, ref this.numbersToCheck_lm );

		    if ( Temp2 != "" ) 
            {
			    MessageBox.Show( Temp2 );

                return false;
            }


			Temp3 = 0;
			Temp3 = this.drawingsPerWeek * 52;


			// Same cap as in checkNumbers: with a year or less of history the window stops at draw
			// 1.
			if ( Temp3 >= this.c.draws ) 
            {
				Temp3 = this.c.draws - 1;
            }


            this.matchingNumbersTotal = 0;

			int temp1 = 20;
            int temp2;

            for ( int i2 = this.c.draws; i2 >= this.c.draws - Temp3; i2-- )
            {
                // XO is cleared for each draw, so exactly one slot, this draw's match count, gets
                // set and the scan below just reads it back.
                for ( j = 0; j <= temp1; j++ )
                {
                    XO[j] = false;  // false means number is unmatched
                }

                temp2 = 0;  // temporary count 


                for ( j = 1; j <= this.Numbers; j++ )
                {
                    for ( int i3 = 1; i3 <= this.CheckMatchesInputSize; i3++ ) 
                    {
                        if ( this.c.nums[i2, j] == this.numbersToCheck_lm[i3] ) 
                        {
						    temp2 ++;

                        }
                    }
                }

                // The count is at most Numbers because the entered values are distinct, and XO's
                // 21 slots hold counts up to 20.
                XO[temp2] = true;

                result = "";
				string temp3s = "Your numbers found this many matches:";
				string temp4s = "Your numbers did not have any matches.";

                for ( j = 20; j >= 0; j-- )
                {
                    if ( XO[j] )
                    {
						if ( j != 0 ) 
                        {
							result = temp3s + " " + j + ".";
							break;
						}
                        else
                        {
							result = temp4s;
							break;
						}
					}
				}


			    this.matchingNumbers[i2] = result;

			    this.matchingNumbersTotal ++;
            }



            return all_ok;
        }








        /// <summary>
        /// Writes checknumbers.txt: the entered numbers, a heading, then one row per draw in the
        /// window filled by checkNumbers or checkNumbers_lm, newest first. One of those must run
        /// first so matchingNumbers and matchingNumbersTotal are set; with a total of 0 only the
        /// headings are written.
        /// </summary>
        public void checkNumbersOutput()
        {
            string str;
            int i;
            int j;
            // The path is the folder string plus the file name, and this constructor replaces any
            // existing file.
            System.IO.StreamWriter f_output = new System.IO.StreamWriter( this.outputFolderGame + @"checknumbers.txt" );

            string Temp1 = "This is the results of checking your numbers against the numbers history for the past year of drawings." + "\r\n\r\n";
            string Temp4 = "Your numbers:" + "\r\n\r\n";
            str = Temp1 + Temp4;

            for ( i = 1; i <= this.CheckMatchesInputSize; i++ )
            {
                // 20-number games list the _lm entries with a line break after the 25th value;
                // other games list numbersToCheck.
                if ( this.Numbers == 20 ) 
                {
                    str = str + this.numbersToCheck_lm[i] + "  ";

                    if ( i == 25 ) 
                    {
						str = str + "\r\n";
					}
                }
				else
                {
                    str = str + this.numbersToCheck[i] + "  ";
                }
            }

			str = str + "\r\n\r\n";
			

            string Temp2 = "Numbers";
            string Temp3 = "Draws";
			string Temp14 = "";
			string Temp15 = "";
			str = str + Temp3 + " = " + Temp15 + "\r\n";
			str = str + Temp2 + " = " + Temp14 + "\r\n";
			f_output.WriteLine( str );
			str = "";

            string Temp5 = "GB stands for Game ball or bonus or supplement balls.\r\n\r\n";

            if ( this.XBalls > 0 ) 
            {
				str = str + Temp5;
            }            

			str = str + "Draw  Date        Numbers 1 thru " + this.Numbers;
            // The heading padding grows by four spaces per number because each number on a data
            // row takes four characters. For example, Numbers 6 gives 5 spaces, plus 1 more for a
            // single-digit count.
            int temp1 = this.Numbers * 4 - 19;
            // just fill in spacing
			if ( this.Numbers < 10 ) 
            {
				str = str + " ";
            }

		    for ( j = 1; j <= temp1; j++ )
            {
				str = str + " ";
            }

		    // add any game balls to the display strings
            if ( this.XBalls > 0 ) 
            {
                str = str + "  GB";
            }

            if ( this.XBalls > 1 ) 
            {
                str = str + "  GB2";
            }


            string Temp6 = "    Your number matches for each date of the past year for";
            str = str + Temp6 + " " + this.Game + "\r\n\r\n";

            f_output.WriteLine( str );

            // Walks from the newest draw down through matchingNumbersTotal rows, the same range
            // checkNumbers filled. For example, a total of 105 with 500 draws writes draws 500
            // down to 396.
            for ( i = this.c.draws; i >= this.c.draws - ( this.matchingNumbersTotal - 1 ); i-- )
            {
                // The three checks pad the draw number into a six-character field for numbers
                // below 10000: 7 gets five trailing spaces and 250 gets three.
                str = i + "  ";
				
				if ( i < 10 ) 
                {
					str = str + " ";
                }


			    if ( i < 100 ) 
                {
				    str = str + " ";
                }

			    if ( i < 1000 ) 
                {
				    str = str + " ";
                }

				
				str = str + this.c.drawdate[i];

				for ( j = 1; j <= this.Numbers; j++ )
                {
					// Single-digit values get an extra space so every number takes four
					// characters.
					if ( this.c.nums[i, j] < 10 ) 
                    {
						str = str + " ";
                    }

					str = str + "  " + this.c.nums[i, j];
                }



                // build the lines for PowerBall, Mega, Cash4Life, LuckyForLife, FantasySix, LottoAmerica
                if ( this.XBalls > 0 ) 
                {
					if ( this.c.xball[i] < 10 ) 
                    {
						str = str + " ";
                    }

					str = str + "  " + this.c.xball[i];
                }



				if ( this.XBalls > 1 ) 
                {
				    if ( this.c.xball2[i] < 10 ) 
                    {
					    str = str + " ";
                    }

					// The second ball uses three leading spaces, one more than the first.
					str = str + "   " + this.c.xball2[i];
                }


				str = str + "    " + this.matchingNumbers[i];

				f_output.WriteLine( str );
            }
			

            f_output.Close();
        } // end sub checkNumbersOutput








        /// <summary>
        /// For each draw from 2 onward, compares its numbers and game balls with every earlier draw
        /// and stores the highest tier found and how many earlier draws reached it. The work grows
        /// with the square of the draw count times Numbers squared. Draw 1 has nothing before it,
        /// so no entry is written for it here.
        /// </summary>
        public void checkMatchesHistory()
        {
            int counter;
            int i;
            int j;
            // tests for 1 match 
            bool ballMatch1;
            bool ballMatch2;
            bool ballMatch3;
            bool ballMatch4;
            bool ballMatch5;
            bool ballMatch5X;
            bool ballMatch5XX;
            bool ballMatch5XXX;

            int ballMatch1C;
            int ballMatch2C;
            int ballMatch3C;
            int ballMatch4C;
            int ballMatch5C;
            int ballMatch5XC;
		    int ballMatch5XXC;
		    int ballMatch5XXXC;
            int tempx;
            string Temp1;

		    tempx = -1;
		    // reset the best match and its count for each of 20000 combinations
		    for ( int i2 = 1; i2 <= DRAWS_LIMIT; i2++ ) 
            {
			    for ( int j2 = 1; j2 <= 2; j2++ ) 
                {
				    this.checkMatchesHistCombos[i2, j2] = 0;
                }
		    }




            // Tier flags and counts are reset for each draw i2, so each result reflects only the
            // draws before it.
            for ( int i2 = 2; i2 <= this.c.draws; i2++ )
            {
                ballMatch1 = false;
                ballMatch2 = false;
                ballMatch3 = false;
                ballMatch4 = false;

                ballMatch5 = false;
				ballMatch5X = false;
				ballMatch5XX = false;
				ballMatch5XXX = false;

                ballMatch1C = 0;
                ballMatch2C = 0;
                ballMatch3C = 0;
                ballMatch4C = 0;

                ballMatch5C = 0;
                ballMatch5XC = 0;
		        ballMatch5XXC = 0;
		        ballMatch5XXXC = 0;


                // j2 covers every earlier draw, from 1 to i2 - 1.
                for ( int j2 = 1; j2 <= i2 - 1; j2++ ) 
                {
                    counter = 0;

                    for ( i = 1; i <= this.Numbers; i++ )
                    {
                        for ( j = 1; j <= this.Numbers; j++ ) 
                        {
                            // draws with zeros are ignored
                            if ( ( this.c.nums[i2, i] != 0 ) && ( this.c.nums[j2, j] != 0 ) ) 
							{
								if ( this.c.nums[i2, i] == this.c.nums[j2, j] ) 
								{
									counter ++;
								}
							}
                        }
                    }

				
                    // tempx is a checkXballs code for the two draws' balls: 4 or 5 for one-ball
                    // layouts, 0 to 3 or -1 for five picks with two balls.
                    tempx = this.checkXballs( i2, j2 );


				    // Counts of 1 to 4 map straight to their tier, and in games without game balls
				    // so does 5.
				    if ( counter == 1 ) 
                    {
					    ballMatch1 = true;
					    ballMatch1C ++;
				    }
				    else if ( counter == 2 ) 
                    {
					    ballMatch2 = true;
					    ballMatch2C ++;
				    }
				    else if ( counter == 3 ) 
                    {
					    ballMatch3 = true;
					    ballMatch3C ++;
				    }
				    else if ( counter == 4 ) 
                    {
					    ballMatch4 = true;
					    ballMatch4C ++;
				    }
				    else if ( counter == 5 && this.GameBalls == 0 ) 
                    {
					    ballMatch5 = true;
					    ballMatch5C ++;
				    }
				    else if ( this.Numbers == 5 && this.GameBalls == 0 ) 
                    {
					    if ( counter == 5 ) 
                        {
						    ballMatch5 = true;
						    ballMatch5C ++;
					    }
				    }
				    else if ( this.Numbers == 5 && this.GameBalls == 1 ) 
                    {
					    // One ball: five numbers with different balls (code 4) is tier 5, and with
					    // the same ball (code 5) tier 6.
					    if ( counter == 5 && tempx == 4 ) 
                        {
						    ballMatch5 = true;
						    ballMatch5C ++;
					    }
					    else if ( counter == 5 && tempx == 5 ) 
                        {
						    ballMatch5X = true;
						    ballMatch5XC ++;
					    }
				    }
				    else if ( this.Numbers == 5 && this.GameBalls == 2 ) 
                    {
					    // Two balls: no shared ball (0) is tier 5, one shared ball (1 or 2) is
					    // tier 6, and both in the same order (3) is tier 7. Code -1, such as
					    // swapped balls, adds to no tier.
					    if ( counter == 5 && tempx == 0 ) 
                        {
						    ballMatch5 = true;
						    ballMatch5C ++;
					    }
					    else if ( counter == 5 && ( tempx == 1 || tempx == 2 ) ) 
                        {
						    ballMatch5X = true;
						    ballMatch5XC ++;
					    }
					    else if ( counter == 5 && tempx == 3 ) 
                        {
						    ballMatch5XX = true;
						    ballMatch5XXC ++;
					    }
				    }
				    else if ( this.Numbers == 6 && this.GameBalls == 1 ) 
                    {
					    // Six picks with one ball: five is tier 5, six with different balls tier
					    // 6, and six with the same ball tier 7.
					    if ( counter == 5 ) 
                        {
						    ballMatch5 = true;
						    ballMatch5C ++;
					    }
					    else if ( counter == 6 && tempx == 4 ) 
                        {
						    ballMatch5X = true;
						    ballMatch5XC ++;
					    }

					    if ( counter == 6 && tempx == 5 ) 
                        {
						    ballMatch5XX = true;
						    ballMatch5XXC ++;
					    }
				    }
				    else if ( ( this.Numbers == 6 || this.Numbers == 7 ) && this.GameBalls == 0 ) 
					{
					    // Without game balls, six and seven matches map straight to tiers 6 and 7.
					    if ( counter == 5 ) 
                        {
						    ballMatch5 = true;
						    ballMatch5C ++;
					    }
					    else if ( counter == 6 ) 
                        {
						    ballMatch5X = true;
						    ballMatch5XC ++;
					    }
					    else if ( counter == 7 ) 
                        {
						    ballMatch5XX = true;
						    ballMatch5XXC ++;
					    }
					}
				    else if ( this.Numbers == 7 && this.GameBalls == 1 ) 
					{
					    // Seven picks with one ball: five and six map straight, seven with
					    // different balls is tier 7, and seven with the same ball tier 8.
					    if ( counter == 5 ) 
                        {
						    ballMatch5 = true;
						    ballMatch5C ++;
					    }
					    else if ( counter == 6 ) 
                        {
						    ballMatch5X = true;
						    ballMatch5XC ++;
					    }
					    else if ( counter == 7 && tempx == 4 ) 
                        {
						    ballMatch5XX = true;
						    ballMatch5XXC ++;
					    }

					    if ( counter == 7 && tempx == 5 ) 
                        {
						    ballMatch5XXX = true;
						    ballMatch5XXXC ++;
					    }
				    }
                }




				// The highest tier wins. For example, if draw 40 matched three numbers of 12
				// earlier draws and four of 2, it stores tier 4 with count 2 and the text "Matches
				// 4 numbers 2 number of times".
				if ( ballMatch5XXX )
                {
					Temp1 = "Matches 8 numbers " + ballMatch5XXXC + " number of times";

					this.checkMatchesHistCombos[i2, 1] = 8;
					this.checkMatchesHistCombos[i2, 2] = ballMatch5XXXC;
                }
				else if ( ballMatch5XX ) 
                {
					Temp1 = "Matches 7 numbers " + ballMatch5XXC + " number of times";

					this.checkMatchesHistCombos[i2, 1] = 7;
					this.checkMatchesHistCombos[i2, 2] = ballMatch5XXC;
                }
				else if ( ballMatch5X ) 
                {
					Temp1 = "Matches 6 numbers " + ballMatch5XC + " number of times";

					this.checkMatchesHistCombos[i2, 1] = 6;
					this.checkMatchesHistCombos[i2, 2] = ballMatch5XC;
                }
				else if ( ballMatch5 ) 
                {
					Temp1 = "Matches 5 numbers " + ballMatch5C + " number of times";

					this.checkMatchesHistCombos[i2, 1] = 5;
					this.checkMatchesHistCombos[i2, 2] = ballMatch5C;
                }
			    else if ( ballMatch4 ) 
                {
				    Temp1 = "Matches 4 numbers " + ballMatch4C + " number of times";

				    this.checkMatchesHistCombos[i2, 1] = 4;
				    this.checkMatchesHistCombos[i2, 2] = ballMatch4C;
			    }
			    else if ( ballMatch3 ) 
                {
				   Temp1 = "Matches 3 numbers " + ballMatch3C + " number of times";

				    this.checkMatchesHistCombos[i2, 1] = 3;
				    this.checkMatchesHistCombos[i2, 2] = ballMatch3C;
			    }
			    else if ( ballMatch2 ) 
                {
				    Temp1 = "Matches 2 numbers " + ballMatch2C + " number of times";

				    this.checkMatchesHistCombos[i2, 1] = 2;
				    this.checkMatchesHistCombos[i2, 2] = ballMatch2C;
			    }
			    else if ( ballMatch1 ) 
                {
				    Temp1 = "Matches 1 numbers " + ballMatch1C + " number of times";

				    this.checkMatchesHistCombos[i2, 1] = 1;
				    this.checkMatchesHistCombos[i2, 2] = ballMatch1C;
			    }
			    else
                {
				    Temp1 = "The numbers did not have any matches.";
                }

			    // checkMatchesHist is not cleared first, so draw 1 keeps whatever it held before.
			    this.checkMatchesHist[i2] = Temp1;
            } // end i2 loop for drawings - which is an array of 20000 from 1 to 20,000
        } // end sub checkMatchesHistory









	    /// <summary>
	    /// Fills the random rows, passes them with the draws to
	    /// dll_imports.check_matches_history_lm, then formats checkMatchesHistCombos and writes
	    /// checkmatcheshistory.txt. The order matters: the rows must exist before the call, and
	    /// copyMatches reads whatever the call leaves in the combos array.
	    /// </summary>
	    public void checkMatchesHistory_lm_task()
        {
            // Same size choice as checkMatchesHistory_lm: limit 99 gives 50 values up to 99, and
            // any other limit gives 10 values from 1 to 80.
            if ( this.NumCurrLimit == 99 ) 
            {
				this.randomCurrLimit = 99;
				this.randomNumbersSize = 50;
			}
		    else
		    {
			    this.randomCurrLimit = 80;
			    this.randomNumbersSize = 10;
            }


            this.matchesFindRandom();



            dll_imports.check_matches_history_lm( CheckMatchesMethods.RANDOM_LIMIT, this.Numbers, this.randomNumbersSize, this.randomNumbers, this.c.nums, this.c.draws, this.checkMatchesHistCombos );

            // copyMatches only formats checkMatchesHistCombos, so the text reflects whatever
            // values the native call left there.
            copyMatches();
		    checkMatchesHistoryOutput();
        } // end checkMatchesHistory_lm_task






        /// <summary>
        /// Fills randomNumbers rows 1 to c.draws with randomNumbersSize distinct values each, in
        /// the range N1 to randomCurrLimit. A new Random is created on each call and every row is
        /// rebuilt.
        /// </summary>
        public void matchesFindRandom()
        {
		    int N1;
		    // Random.Next excludes its upper bound, hence the + 1: a limit of 80 yields values 1
		    // to 80.
		    int upperLimit = this.randomCurrLimit + 1;

		    // 0 is allowed only for 20-number games with limit 99, as in input validation.
		    if ( this.Numbers == 20 && this.randomCurrLimit == 99 ) 
            {
                N1 = 0;
		    }
            else
		    {
			    N1 = 1;
            }




            Random rand = new Random();

            for ( int i = 1; i <= this.c.draws; i++ )
            {
                for ( int j = 1; j <= this.randomNumbersSize; j++ )
                {
				    this.randomNumbers[i, j] = rand.Next( N1, upperLimit );
				    // Value j is redrawn until it differs from every earlier value in the row. A
				    // redraw can collide with a value already passed, so the whole pass repeats
				    // until one makes no change.
				    bool checkAgain = true;


				    while ( checkAgain ) 
                    {
					    bool changed = false;

                        for ( int j2 = j - 1; j2 >=  1; j2-- )
                        {
						    while ( this.randomNumbers[i, j] == this.randomNumbers[i, j2] ) 
                            {
							    this.randomNumbers[i, j] = rand.Next( N1, upperLimit );
							    changed = true;
						    }
                        }

					    if ( !changed ) 
                        {
						    break;
                        }
				    }
                }
            }
        }








        /// <summary>
        /// Builds fresh random rows, then for each draw i from 2 onward counts how many of its
        /// numbers appear in each random row j below i. It records the highest count and how many
        /// rows reached it in checkMatchesHistCombos and checkMatchesHist.
        /// </summary>
        public void checkMatchesHistory_lm()
        {
		    int i, j, k;

            // checkcounter[j] holds the match count between draw i and random row j and is reset
            // before each use.
            int[] checkcounter = new int[DRAWS_LIMIT + 1]; 

            bool[] XO = new bool[20 + 1];
            int[] XOC = new int[20 + 1];

            if ( this.NumCurrLimit == 99 ) 
            {
				this.randomCurrLimit = 99;
				this.randomNumbersSize = 50;
            }
		    else
		    {
			    this.randomCurrLimit = 80;
			    this.randomNumbersSize = 10;
            }


            this.matchesFindRandom();

            
            // Clears columns 1 and 2 for every draw number, so draws this run skips, such as draw
            // 1, read as 0.
            for ( int i2 = 1; i2 <= DRAWS_LIMIT; i2++ ) 
            {
			    for ( int j2 = 1; j2 <= 2; j2++ ) 
                {
				    this.checkMatchesHistCombos[i2, j2] = 0;
                }
        	}




            // the 0-th entry is blank - no 0-th draw - the first draw was draw number 1.
            for ( i = 2; i <= this.c.draws; i++ )
            {
                // XO and XOC cover one draw at a time: cleared here, then filled across the random
                // rows below it.
                for ( j = 0; j <= 20; j++ ) 
                { 
                    XO[j] = false;
                    XOC[j] = 0; 
                }
          
                
                // draw numbers before a given draw number beginning with number 1
                for ( j = 1; j < i; j++ )
                {
				    checkcounter[j] = 0;  // reset the number of matches counter back to 0

                    for ( k = 1; k <= this.Numbers; k++ )
                    {
                        // check the lottery numbers against each one of the random numbers
                        for ( int l = 1; l <= this.randomNumbersSize; l++ ) 
                        {
                            // Values within a random row are distinct, so each draw number matches
                            // at most one of them and the count stays at most Numbers.
                            if ( this.c.nums[i, k] == this.randomNumbers[j, l] ) 
                            {
							    checkcounter[j] ++;
                            }
                        }
                    }

                    XO[checkcounter[j]] = true;  // for the specific j it's a match if true, otherwise no match
                    XOC[checkcounter[j]] ++;
                }


                
                // display the results of the checking matches of all the draws
                string result = "";
				string temp1 = "Matches";
				string temp2 = "numbers";
				string temp3 = "number of times";
                
                // pick the best of the matches
                for ( j = 20; j >= 0; j-- )
                {
                    if ( XO[j] )
                    {
					    // A best count of 0 leaves the combos entry at 0 and stores the no-match
					    // text.
					    if ( j != 0 ) 
                        {
                            // best matched numbers : number of times matched
                            result = temp1 + " " + j + " " + temp2 + " " + XOC[j] + " " + temp3 ;

						    // storing data for future use
						    this.checkMatchesHistCombos[i, 1] = j;
						    this.checkMatchesHistCombos[i, 2] = XOC[j];

						    break;
					    }
                        else
                        {
						    result = "The numbers did not have any matches.";
                            break;
                        }
                    }
		    	}

			    this.checkMatchesHist[i] = result;
            }

        }  // end function checkMatchesHistory_lm


        
        
        /// <summary>
        /// Rebuilds the checkMatchesHist text for draws 1 to c.draws from the tier and count in
        /// checkMatchesHistCombos. A draw whose pair is still 0, 0 reads "Matches 0 numbers 0
        /// number of times".
        /// </summary>
        public void copyMatches()
        {
            for ( int i = 1; i <= this.c.draws; i++ )
            {
                string result = "Matches " + this.checkMatchesHistCombos[i, 1] + " numbers " + this.checkMatchesHistCombos[i, 2] + " number of times";

                this.checkMatchesHist[i] = result;
            }
        }



        /// <summary>
        /// Writes checkmatcheshistory.txt with every draw in ascending order: its date, numbers,
        /// any game balls and its checkMatchesHist text. A history routine must fill that array
        /// first. The row layout matches checkNumbersOutput.
        /// </summary>
        public void checkMatchesHistoryOutput()
        {
            string out1;
            int i;
            int j;
            System.IO.StreamWriter f_output = new System.IO.StreamWriter( this.outputFolderGame + @"checkmatcheshistory.txt" );
			out1 = "GB stands for Game ball or bonus or supplement balls, if any.\r\n\r\n";
		    out1 = out1 + "Draw  Date        Numbers 1 thru " + this.Numbers;
            // Same heading padding as checkNumbersOutput: four spaces per number, less 19.
            int temp1 = this.Numbers * 4 - 19;
            // just fill in spacing
		    if ( this.Numbers < 10 ) 
            {
			    out1 = out1 + " ";
            }

			for ( j = 1; j <= temp1; j++ )
            {
				out1 = out1 + " ";
            }

            // add any game balls to the display strings
            if ( this.XBalls > 0 ) 
            {
                out1 = out1 + "  GB";
            }

            if ( this.XBalls > 1 ) 
            {
                out1 = out1 + "  GB2";
            }


            string Temp2 = "Check matches for all the draws prior to the listed date\r\n\r\n";
            out1 = out1 + "    " + Temp2;

            f_output.WriteLine( out1 );

            for ( i = 1; i <= this.c.draws; i++ )
            {
                out1 = i + "  ";
				
				if ( i < 10 ) 
                {
					out1 = out1 + " ";
                }


			    if ( i < 100 ) 
                {
				    out1 = out1 + " ";
                }

			    if ( i < 1000 ) 
                {
				    out1 = out1 + " ";
                }

				
				out1 = out1 + this.c.drawdate[i];

				for ( j = 1; j <= this.Numbers; j++ )
                {
					if ( this.c.nums[i, j] < 10 ) 
                    {
						out1 = out1 + " ";
                    }

					out1 = out1 + "  " + this.c.nums[i, j];
                }


                

                // add the game balls, if any
                if ( this.XBalls > 0 ) 
                {
					if ( this.c.xball[i] < 10 ) 
                    {
						out1 = out1 + " ";
                    }

					out1 = out1 + "  " + this.c.xball[i];
                }


				if ( this.XBalls > 1 ) 
                {
				    if ( this.c.xball2[i] < 10 ) 
                    {
					    out1 = out1 + " ";
                    }

					out1 = out1 + "   " + this.c.xball2[i];
                }


				// A slot never filled is null, which C# string concatenation turns into an empty
				// string.
				out1 = out1 + "    " + this.checkMatchesHist[i];
				
				f_output.WriteLine( out1 );

            }
			

            f_output.Close();
        }








        /// <summary>
        /// Compares the game balls of draws i and j. For five picks with two balls it returns 0
        /// when no ball is shared, 1 when only draw i's first ball appears in draw j, 2 when only
        /// its second does, 3 when both match in the same order, and -1 otherwise. Every other
        /// layout, games without balls included, returns 5 when the first balls are equal and 4
        /// when not.
        /// </summary>
        public int checkXballs( int i, int j )
        {
            int result = -1;

		    if ( this.Numbers == 5 && this.GameBalls == 2 ) 
            {
			    if ( this.c.xball[i] != this.c.xball[j] && this.c.xball[i] != this.c.xball2[j] && this.c.xball2[i] != this.c.xball[j] && this.c.xball2[i] != this.c.xball2[j] ) 
                {
				    result = 0;
			    }
			    else
                {
				    if ( ( this.c.xball[i] == this.c.xball[j] || this.c.xball[i] == this.c.xball2[j] ) && this.c.xball2[i] != this.c.xball[j] && this.c.xball2[i] != this.c.xball2[j] ) 
                    {
					    result = 1;
					    // The early returns mean the one-ball cases are settled before the
					    // same-order test is reached.
					    return result;
				    }

				    if ( this.c.xball[i] != this.c.xball[j] && this.c.xball[i] != this.c.xball2[j] && ( this.c.xball2[i] == this.c.xball[j] || this.c.xball2[i] == this.c.xball2[j] ) ) 
                    {
					    result = 2;
					    return result;
                    }

				    if ( this.c.xball[i] == this.c.xball[j] && this.c.xball2[i] == this.c.xball2[j] ) 
				    {
					    result = 3;
				    }
			    }
		    }
		    else
		    {
			    if ( this.c.xball[i] != this.c.xball[j] ) 
                {
                    result = 4;
                }

		        if ( this.c.xball[i] == this.c.xball[j] )
                {
                    result = 5;
                }
		    }

            return result;
        }








        /// <summary>
        /// Compares draw i's game balls with the entered balls at check_nums[Numbers + 1] and
        /// [Numbers + 2]. For two-ball games the result is 0 when none match, 1 when exactly one
        /// matches, and 2 when both match, in either order. For single-ball games the result is 3
        /// for a five-number game match and 4 for a six- or seven-number game match. A value of -1
        /// means no ball match, or a layout not listed here.
        /// </summary>
        public int checkMatchesXball( int i, int[] check_nums )
        {
            // Stays -1 when no case below sets a value.
            int result = -1;

		    if ( this.Numbers == 5 && this.GameBalls == 2 ) 
            {
			    // Slots 6 and 7 are Numbers + 1 and + 2 for a five-number game, where validation
			    // put the balls.
			    if ( this.c.xball[i] != check_nums[6] && this.c.xball[i] != check_nums[7] && this.c.xball2[i] != check_nums[6]  && this.c.xball2[i] != check_nums[7] ) 
                {
				    result = 0;
			    }
			    else
                {
				    if ( ( this.c.xball[i] == check_nums[6] || this.c.xball[i] == check_nums[7] ) && this.c.xball2[i] != check_nums[6] && this.c.xball2[i] != check_nums[7] ) 
                    {
					    result = 1;
					    return result;
				    }

				    if ( this.c.xball[i] != check_nums[6] && this.c.xball[i] != check_nums[7] && ( this.c.xball2[i] == check_nums[6] || this.c.xball2[i] == check_nums[7] ) ) 
                    {
					    result = 1;
					    return result;
                    }

				    if ( ( this.c.xball[i] == check_nums[6] && this.c.xball2[i] == check_nums[7] ) || ( this.c.xball[i] == check_nums[7] && this.c.xball2[i] == check_nums[6] ) ) 
                    {
					    result = 2;
				    }
			    }
            }
		    else if ( this.Numbers == 5 && this.GameBalls == 1 ) 
            {
			    if ( this.c.xball[i] == check_nums[6] ) 
                {
				    result = 3;
			    }
            }
		    else if ( this.Numbers == 6 && this.GameBalls == 1 ) 
            {
			    // Slot 7, which is Numbers + 1, holds the ball for a six-number game, and slot 8
			    // holds it for a seven-number game.
			    if ( this.c.xball[i] == check_nums[7] ) 
                {
				    result = 4;
                }
            }
		    else if ( this.Numbers == 7 && this.GameBalls == 1 ) 
            {
			    if ( this.c.xball[i] == check_nums[8] ) 
                {
				    result = 4;
                }
		    }

            return result;
        }








        /// <summary>
        /// Turns a checkMatchesXball code into a yes or no: codes 1 to 4 each mean at least one
        /// ball matched, while 0 and -1 mean none did.
        /// </summary>
        public bool xballMatch( int xball_status )
        {
            bool result = false;

            if ( xball_status == 1 || xball_status == 2 || xball_status == 3 || xball_status == 4 )
            {
                result = true;
            }

            return result;

        } // end function xballMatch

    }
}
