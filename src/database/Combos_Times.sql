-- Combos_Times.db: the estimated run time in seconds of Find Best Combinations, one table
-- Combos_<game> per game (spaces and '/' turned into '_'), read and updated by
-- Utilities.readMaxTimesCombosDB / editMaxTimesCombosDB by Method ("Averages" stands for every
-- method but "Random"), Trim (1-5) and Random (the random sets chosen, 0 when none).
CREATE TEMP TABLE keys (Method TEXT, Trim INTEGER, Random INTEGER, Time INTEGER);
WITH m(Method) AS (VALUES ('Averages'), ('Random')),
     t(Trim) AS (VALUES (1), (2), (3), (4), (5)),
     r(Random) AS (VALUES (0), (5000), (10000), (15000), (20000), (25000), (30000), (35000), (40000), (45000), (50000))
INSERT INTO keys SELECT Method, Trim, Random, CASE WHEN Method = 'Random' AND Random > 0 THEN Random / 1000 ELSE 10 END FROM m, t, r;
CREATE TABLE Combos_USA_Powerball (Method TEXT NOT NULL, Trim INTEGER NOT NULL, Random INTEGER NOT NULL, Time INTEGER NOT NULL, PRIMARY KEY (Method, Trim, Random));
INSERT INTO Combos_USA_Powerball SELECT * FROM keys;
CREATE TABLE Combos_USA_Mega_Millions (Method TEXT NOT NULL, Trim INTEGER NOT NULL, Random INTEGER NOT NULL, Time INTEGER NOT NULL, PRIMARY KEY (Method, Trim, Random));
INSERT INTO Combos_USA_Mega_Millions SELECT * FROM keys;
CREATE TABLE Combos_USA_Lucky_For_Life (Method TEXT NOT NULL, Trim INTEGER NOT NULL, Random INTEGER NOT NULL, Time INTEGER NOT NULL, PRIMARY KEY (Method, Trim, Random));
INSERT INTO Combos_USA_Lucky_For_Life SELECT * FROM keys;
CREATE TABLE Combos_USA_Cash4Life (Method TEXT NOT NULL, Trim INTEGER NOT NULL, Random INTEGER NOT NULL, Time INTEGER NOT NULL, PRIMARY KEY (Method, Trim, Random));
INSERT INTO Combos_USA_Cash4Life SELECT * FROM keys;
CREATE TABLE Combos_USA_Lotto_America (Method TEXT NOT NULL, Trim INTEGER NOT NULL, Random INTEGER NOT NULL, Time INTEGER NOT NULL, PRIMARY KEY (Method, Trim, Random));
INSERT INTO Combos_USA_Lotto_America SELECT * FROM keys;
CREATE TABLE Combos_USA_New_York_Take_5 (Method TEXT NOT NULL, Trim INTEGER NOT NULL, Random INTEGER NOT NULL, Time INTEGER NOT NULL, PRIMARY KEY (Method, Trim, Random));
INSERT INTO Combos_USA_New_York_Take_5 SELECT * FROM keys;
CREATE TABLE Combos_USA_New_York_Pick_10 (Method TEXT NOT NULL, Trim INTEGER NOT NULL, Random INTEGER NOT NULL, Time INTEGER NOT NULL, PRIMARY KEY (Method, Trim, Random));
INSERT INTO Combos_USA_New_York_Pick_10 SELECT * FROM keys;
CREATE TABLE Combos_USA_Massachusetts_Mass_Cash (Method TEXT NOT NULL, Trim INTEGER NOT NULL, Random INTEGER NOT NULL, Time INTEGER NOT NULL, PRIMARY KEY (Method, Trim, Random));
INSERT INTO Combos_USA_Massachusetts_Mass_Cash SELECT * FROM keys;
CREATE TABLE Combos_Canadian_6_49 (Method TEXT NOT NULL, Trim INTEGER NOT NULL, Random INTEGER NOT NULL, Time INTEGER NOT NULL, PRIMARY KEY (Method, Trim, Random));
INSERT INTO Combos_Canadian_6_49 SELECT * FROM keys;
CREATE TABLE Combos_Canadian_Lotto_Max (Method TEXT NOT NULL, Trim INTEGER NOT NULL, Random INTEGER NOT NULL, Time INTEGER NOT NULL, PRIMARY KEY (Method, Trim, Random));
INSERT INTO Combos_Canadian_Lotto_Max SELECT * FROM keys;
CREATE TABLE Combos_Canadian_Lottario (Method TEXT NOT NULL, Trim INTEGER NOT NULL, Random INTEGER NOT NULL, Time INTEGER NOT NULL, PRIMARY KEY (Method, Trim, Random));
INSERT INTO Combos_Canadian_Lottario SELECT * FROM keys;
CREATE TABLE Combos_Canadian_Ontario_49 (Method TEXT NOT NULL, Trim INTEGER NOT NULL, Random INTEGER NOT NULL, Time INTEGER NOT NULL, PRIMARY KEY (Method, Trim, Random));
INSERT INTO Combos_Canadian_Ontario_49 SELECT * FROM keys;
CREATE TABLE Combos_Australian_Powerball (Method TEXT NOT NULL, Trim INTEGER NOT NULL, Random INTEGER NOT NULL, Time INTEGER NOT NULL, PRIMARY KEY (Method, Trim, Random));
INSERT INTO Combos_Australian_Powerball SELECT * FROM keys;
CREATE TABLE Combos_Australian_Oz_Lotto (Method TEXT NOT NULL, Trim INTEGER NOT NULL, Random INTEGER NOT NULL, Time INTEGER NOT NULL, PRIMARY KEY (Method, Trim, Random));
INSERT INTO Combos_Australian_Oz_Lotto SELECT * FROM keys;
CREATE TABLE Combos_Australian_Monday_Lotto (Method TEXT NOT NULL, Trim INTEGER NOT NULL, Random INTEGER NOT NULL, Time INTEGER NOT NULL, PRIMARY KEY (Method, Trim, Random));
INSERT INTO Combos_Australian_Monday_Lotto SELECT * FROM keys;
CREATE TABLE Combos_Australian_Wednesday_Lotto (Method TEXT NOT NULL, Trim INTEGER NOT NULL, Random INTEGER NOT NULL, Time INTEGER NOT NULL, PRIMARY KEY (Method, Trim, Random));
INSERT INTO Combos_Australian_Wednesday_Lotto SELECT * FROM keys;
CREATE TABLE Combos_Australian_Saturday_Lotto (Method TEXT NOT NULL, Trim INTEGER NOT NULL, Random INTEGER NOT NULL, Time INTEGER NOT NULL, PRIMARY KEY (Method, Trim, Random));
INSERT INTO Combos_Australian_Saturday_Lotto SELECT * FROM keys;
CREATE TABLE Combos_European_EuroMillions (Method TEXT NOT NULL, Trim INTEGER NOT NULL, Random INTEGER NOT NULL, Time INTEGER NOT NULL, PRIMARY KEY (Method, Trim, Random));
INSERT INTO Combos_European_EuroMillions SELECT * FROM keys;
CREATE TABLE Combos_European_EuroJackpot (Method TEXT NOT NULL, Trim INTEGER NOT NULL, Random INTEGER NOT NULL, Time INTEGER NOT NULL, PRIMARY KEY (Method, Trim, Random));
INSERT INTO Combos_European_EuroJackpot SELECT * FROM keys;
CREATE TABLE Combos_European_Viking_Lotto (Method TEXT NOT NULL, Trim INTEGER NOT NULL, Random INTEGER NOT NULL, Time INTEGER NOT NULL, PRIMARY KEY (Method, Trim, Random));
INSERT INTO Combos_European_Viking_Lotto SELECT * FROM keys;
CREATE TABLE Combos_Brazilian_Mega_Sena (Method TEXT NOT NULL, Trim INTEGER NOT NULL, Random INTEGER NOT NULL, Time INTEGER NOT NULL, PRIMARY KEY (Method, Trim, Random));
INSERT INTO Combos_Brazilian_Mega_Sena SELECT * FROM keys;
CREATE TABLE Combos_Brazilian_Quina (Method TEXT NOT NULL, Trim INTEGER NOT NULL, Random INTEGER NOT NULL, Time INTEGER NOT NULL, PRIMARY KEY (Method, Trim, Random));
INSERT INTO Combos_Brazilian_Quina SELECT * FROM keys;
CREATE TABLE Combos_Brazilian_TimeMania (Method TEXT NOT NULL, Trim INTEGER NOT NULL, Random INTEGER NOT NULL, Time INTEGER NOT NULL, PRIMARY KEY (Method, Trim, Random));
INSERT INTO Combos_Brazilian_TimeMania SELECT * FROM keys;
CREATE TABLE Combos_Brazilian_LotoMania (Method TEXT NOT NULL, Trim INTEGER NOT NULL, Random INTEGER NOT NULL, Time INTEGER NOT NULL, PRIMARY KEY (Method, Trim, Random));
INSERT INTO Combos_Brazilian_LotoMania SELECT * FROM keys;
