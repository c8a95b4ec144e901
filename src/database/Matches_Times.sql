-- Matches_Times.db: the estimated run time in seconds of Find Matching Combinations (MatchesTime)
-- and of Random Numbers Analysis 2 for each number of random sets it offers (Rand<sets>Time),
-- read and updated by Utilities.readMaxTimesMatchesDB / readMaxTimesRandomDB and their edits.
CREATE TABLE Matches (Game TEXT PRIMARY KEY, MatchesTime INTEGER NOT NULL, Rand10000Time INTEGER NOT NULL, Rand15000Time INTEGER NOT NULL, Rand20000Time INTEGER NOT NULL, Rand25000Time INTEGER NOT NULL, Rand30000Time INTEGER NOT NULL, Rand35000Time INTEGER NOT NULL, Rand40000Time INTEGER NOT NULL, Rand45000Time INTEGER NOT NULL, Rand50000Time INTEGER NOT NULL);
INSERT INTO Matches VALUES
    ('USA Powerball', 10, 10, 15, 20, 25, 30, 35, 40, 45, 50),
    ('USA Mega Millions', 10, 10, 15, 20, 25, 30, 35, 40, 45, 50),
    ('USA Lucky For Life', 10, 10, 15, 20, 25, 30, 35, 40, 45, 50),
    ('USA Cash4Life', 10, 10, 15, 20, 25, 30, 35, 40, 45, 50),
    ('USA Lotto America', 10, 10, 15, 20, 25, 30, 35, 40, 45, 50),
    ('USA New York Take 5', 10, 10, 15, 20, 25, 30, 35, 40, 45, 50),
    ('USA New York Pick 10', 10, 10, 15, 20, 25, 30, 35, 40, 45, 50),
    ('USA Massachusetts Mass Cash', 10, 10, 15, 20, 25, 30, 35, 40, 45, 50),
    ('Canadian 6/49', 10, 10, 15, 20, 25, 30, 35, 40, 45, 50),
    ('Canadian Lotto Max', 10, 10, 15, 20, 25, 30, 35, 40, 45, 50),
    ('Canadian Lottario', 10, 10, 15, 20, 25, 30, 35, 40, 45, 50),
    ('Canadian Ontario 49', 10, 10, 15, 20, 25, 30, 35, 40, 45, 50),
    ('Australian Powerball', 10, 10, 15, 20, 25, 30, 35, 40, 45, 50),
    ('Australian Oz Lotto', 10, 10, 15, 20, 25, 30, 35, 40, 45, 50),
    ('Australian Monday Lotto', 10, 10, 15, 20, 25, 30, 35, 40, 45, 50),
    ('Australian Wednesday Lotto', 10, 10, 15, 20, 25, 30, 35, 40, 45, 50),
    ('Australian Saturday Lotto', 10, 10, 15, 20, 25, 30, 35, 40, 45, 50),
    ('European EuroMillions', 10, 10, 15, 20, 25, 30, 35, 40, 45, 50),
    ('European EuroJackpot', 10, 10, 15, 20, 25, 30, 35, 40, 45, 50),
    ('European Viking Lotto', 10, 10, 15, 20, 25, 30, 35, 40, 45, 50),
    ('Brazilian Mega Sena', 10, 10, 15, 20, 25, 30, 35, 40, 45, 50),
    ('Brazilian Quina', 10, 10, 15, 20, 25, 30, 35, 40, 45, 50),
    ('Brazilian TimeMania', 10, 10, 15, 20, 25, 30, 35, 40, 45, 50),
    ('Brazilian LotoMania', 10, 10, 15, 20, 25, 30, 35, 40, 45, 50);
