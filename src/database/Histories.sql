-- Histories.sqlite: one table per game, named as Utilities.printTextFiles and DataOps.SaveDataTable
-- name it (spaces and '/' turned into '_'), with the columns SaveDataTable creates. No draws are
-- shipped: the histories come from the download or from Update Numbers.
CREATE TABLE "USA_Powerball" (id integer primary key, drawdate varchar(10), num1 varchar(3), num2 varchar(3), num3 varchar(3), num4 varchar(3), num5 varchar(3), gameball1 varchar(3));
CREATE TABLE "USA_Mega_Millions" (id integer primary key, drawdate varchar(10), num1 varchar(3), num2 varchar(3), num3 varchar(3), num4 varchar(3), num5 varchar(3), gameball1 varchar(3));
CREATE TABLE "USA_Lucky_For_Life" (id integer primary key, drawdate varchar(10), num1 varchar(3), num2 varchar(3), num3 varchar(3), num4 varchar(3), num5 varchar(3), gameball1 varchar(3));
CREATE TABLE "USA_Cash4Life" (id integer primary key, drawdate varchar(10), num1 varchar(3), num2 varchar(3), num3 varchar(3), num4 varchar(3), num5 varchar(3), gameball1 varchar(3));
CREATE TABLE "USA_Lotto_America" (id integer primary key, drawdate varchar(10), num1 varchar(3), num2 varchar(3), num3 varchar(3), num4 varchar(3), num5 varchar(3), gameball1 varchar(3));
CREATE TABLE "USA_New_York_Take_5" (id integer primary key, drawdate varchar(10), num1 varchar(3), num2 varchar(3), num3 varchar(3), num4 varchar(3), num5 varchar(3));
CREATE TABLE "USA_New_York_Pick_10" (id integer primary key, drawdate varchar(10), num1 varchar(3), num2 varchar(3), num3 varchar(3), num4 varchar(3), num5 varchar(3), num6 varchar(3), num7 varchar(3), num8 varchar(3), num9 varchar(3), num10 varchar(3), num11 varchar(3), num12 varchar(3), num13 varchar(3), num14 varchar(3), num15 varchar(3), num16 varchar(3), num17 varchar(3), num18 varchar(3), num19 varchar(3), num20 varchar(3));
CREATE TABLE "USA_Massachusetts_Mass_Cash" (id integer primary key, drawdate varchar(10), num1 varchar(3), num2 varchar(3), num3 varchar(3), num4 varchar(3), num5 varchar(3));
CREATE TABLE "Canadian_6_49" (id integer primary key, drawdate varchar(10), num1 varchar(3), num2 varchar(3), num3 varchar(3), num4 varchar(3), num5 varchar(3), num6 varchar(3));
CREATE TABLE "Canadian_Lotto_Max" (id integer primary key, drawdate varchar(10), num1 varchar(3), num2 varchar(3), num3 varchar(3), num4 varchar(3), num5 varchar(3), num6 varchar(3), num7 varchar(3));
CREATE TABLE "Canadian_Lottario" (id integer primary key, drawdate varchar(10), num1 varchar(3), num2 varchar(3), num3 varchar(3), num4 varchar(3), num5 varchar(3), num6 varchar(3));
CREATE TABLE "Canadian_Ontario_49" (id integer primary key, drawdate varchar(10), num1 varchar(3), num2 varchar(3), num3 varchar(3), num4 varchar(3), num5 varchar(3), num6 varchar(3));
CREATE TABLE "Australian_Powerball" (id integer primary key, drawdate varchar(10), num1 varchar(3), num2 varchar(3), num3 varchar(3), num4 varchar(3), num5 varchar(3), num6 varchar(3), num7 varchar(3), gameball1 varchar(3));
CREATE TABLE "Australian_Oz_Lotto" (id integer primary key, drawdate varchar(10), num1 varchar(3), num2 varchar(3), num3 varchar(3), num4 varchar(3), num5 varchar(3), num6 varchar(3), num7 varchar(3));
CREATE TABLE "Australian_Monday_Lotto" (id integer primary key, drawdate varchar(10), num1 varchar(3), num2 varchar(3), num3 varchar(3), num4 varchar(3), num5 varchar(3), num6 varchar(3));
CREATE TABLE "Australian_Wednesday_Lotto" (id integer primary key, drawdate varchar(10), num1 varchar(3), num2 varchar(3), num3 varchar(3), num4 varchar(3), num5 varchar(3), num6 varchar(3));
CREATE TABLE "Australian_Saturday_Lotto" (id integer primary key, drawdate varchar(10), num1 varchar(3), num2 varchar(3), num3 varchar(3), num4 varchar(3), num5 varchar(3), num6 varchar(3));
CREATE TABLE "European_EuroMillions" (id integer primary key, drawdate varchar(10), num1 varchar(3), num2 varchar(3), num3 varchar(3), num4 varchar(3), num5 varchar(3), gameball1 varchar(3), gameball2 varchar(3));
CREATE TABLE "European_EuroJackpot" (id integer primary key, drawdate varchar(10), num1 varchar(3), num2 varchar(3), num3 varchar(3), num4 varchar(3), num5 varchar(3), gameball1 varchar(3), gameball2 varchar(3));
CREATE TABLE "European_Viking_Lotto" (id integer primary key, drawdate varchar(10), num1 varchar(3), num2 varchar(3), num3 varchar(3), num4 varchar(3), num5 varchar(3), num6 varchar(3), gameball1 varchar(3));
CREATE TABLE "Brazilian_Mega_Sena" (id integer primary key, drawdate varchar(10), num1 varchar(3), num2 varchar(3), num3 varchar(3), num4 varchar(3), num5 varchar(3), num6 varchar(3));
CREATE TABLE "Brazilian_Quina" (id integer primary key, drawdate varchar(10), num1 varchar(3), num2 varchar(3), num3 varchar(3), num4 varchar(3), num5 varchar(3));
CREATE TABLE "Brazilian_TimeMania" (id integer primary key, drawdate varchar(10), num1 varchar(3), num2 varchar(3), num3 varchar(3), num4 varchar(3), num5 varchar(3), num6 varchar(3), num7 varchar(3));
CREATE TABLE "Brazilian_LotoMania" (id integer primary key, drawdate varchar(10), num1 varchar(3), num2 varchar(3), num3 varchar(3), num4 varchar(3), num5 varchar(3), num6 varchar(3), num7 varchar(3), num8 varchar(3), num9 varchar(3), num10 varchar(3), num11 varchar(3), num12 varchar(3), num13 varchar(3), num14 varchar(3), num15 varchar(3), num16 varchar(3), num17 varchar(3), num18 varchar(3), num19 varchar(3), num20 varchar(3));
