-- Matches_20_Times.db: the estimated run time in seconds (Time) and the last count found (Total)
-- of Find Matching Combinations for each match size (Begin) of the games matched by size:
-- the 20-number games (Matches_20_Times), New York Take 5 and Quina. Read and updated by
-- Utilities.readMaxTimesMatches20DB / editMaxTimesMatches20DB.
CREATE TABLE Matches_20_Times (Begin INTEGER PRIMARY KEY, Time INTEGER NOT NULL, Total INTEGER NOT NULL);
WITH RECURSIVE b(Begin) AS (SELECT 0 UNION ALL SELECT Begin + 1 FROM b WHERE Begin < 20)
INSERT INTO Matches_20_Times SELECT Begin, 10, 0 FROM b;
CREATE TABLE Matches_Take5_Times (Begin INTEGER PRIMARY KEY, Time INTEGER NOT NULL, Total INTEGER NOT NULL);
WITH RECURSIVE b(Begin) AS (SELECT 0 UNION ALL SELECT Begin + 1 FROM b WHERE Begin < 20)
INSERT INTO Matches_Take5_Times SELECT Begin, 10, 0 FROM b;
CREATE TABLE Matches_Quina_Times (Begin INTEGER PRIMARY KEY, Time INTEGER NOT NULL, Total INTEGER NOT NULL);
WITH RECURSIVE b(Begin) AS (SELECT 0 UNION ALL SELECT Begin + 1 FROM b WHERE Begin < 20)
INSERT INTO Matches_Quina_Times SELECT Begin, 10, 0 FROM b;
