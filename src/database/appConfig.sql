-- appConfig.db: one row of settings for each of the 24 games. DataOps.dbQueryConfig reads the
-- columns by position and Config.do_Config gives each position its meaning, so keep the order.
-- No history is shipped, so no range change falls inside it: each game's limits are its current
-- ones and the LastChangeDrawNumber columns are 0.
-- XBallPrevLimit, NumsFilter/XBallFilter and RandomLimit equal the current limits for the same
-- reason. Extra balls count only when the player picks them (GameBalls = XBalls); a drawn bonus
-- ball is not kept. The 20-number games: CheckMatchesInputSize and GamePickSize are the pick size
-- (10 for Pick 10, 50 for LotoMania), UpdateInputSize the 20 drawn numbers; LotoMania runs 0-99.
CREATE TABLE Config (
    Game TEXT PRIMARY KEY,
    Numbers INTEGER NOT NULL,
    XBalls INTEGER NOT NULL,
    NumLimit INTEGER NOT NULL,
    XLimit INTEGER NOT NULL,
    NumCurrLimit INTEGER NOT NULL,
    XCurrLimit INTEGER NOT NULL,
    XBallPrevLimit INTEGER NOT NULL,
    NumLowLimit INTEGER NOT NULL,
    NumsSortRange INTEGER NOT NULL,
    XBallSortRange INTEGER NOT NULL,
    LastChangeDrawNumber INTEGER NOT NULL,
    LastChangeDrawNumberPrev INTEGER NOT NULL,
    LastChangeDrawNumberCurr INTEGER NOT NULL,
    NumsFilter INTEGER NOT NULL,
    XBallFilter INTEGER NOT NULL,
    Unused INTEGER NOT NULL,
    CombosTrimMax INTEGER NOT NULL,
    GameBalls INTEGER NOT NULL,
    RandomLimit INTEGER NOT NULL,
    GameBallName TEXT NOT NULL,
    ResultsFolder TEXT NOT NULL,
    inputFile TEXT NOT NULL,
    filesPrefix TEXT NOT NULL,
    combosAllZip TEXT NOT NULL,
    combosAllFolder TEXT NOT NULL,
    CheckMatchesInputSize INTEGER NOT NULL,
    UpdateInputSize INTEGER NOT NULL,
    Combos TEXT NOT NULL,
    CombosFilesLimit INTEGER NOT NULL,
    DrawsPerWeek INTEGER NOT NULL,
    Gameball_HDR TEXT NOT NULL,
    GamePickSize INTEGER NOT NULL
);
INSERT INTO Config VALUES
    ('USA Powerball', 5, 1, 69, 26, 69, 26, 26, 1, 14, 100, 0, 0, 0, 69, 26, 0, 3, 1, 69, 'Powerball', 'USA Powerball', 'usa_powerball_numbers.txt', 'usa_powerball', 'usa_powerball_combos_all.zip', 'usa_powerball_combos_all', 6, 6, '5+1', 20, 3, 'PB', 5),
    ('USA Mega Millions', 5, 1, 70, 24, 70, 24, 24, 1, 14, 100, 0, 0, 0, 70, 24, 0, 3, 1, 70, 'Mega Ball', 'USA Mega Millions', 'usa_mega_millions_numbers.txt', 'usa_mega_millions', 'usa_mega_millions_combos_all.zip', 'usa_mega_millions_combos_all', 6, 6, '5+1', 20, 2, 'MB', 5),
    ('USA Lucky For Life', 5, 1, 48, 18, 48, 18, 18, 1, 10, 100, 0, 0, 0, 48, 18, 0, 3, 1, 48, 'Lucky Ball', 'USA Lucky For Life', 'usa_lucky_for_life_numbers.txt', 'usa_lucky_for_life', 'usa_lucky_for_life_combos_all.zip', 'usa_lucky_for_life_combos_all', 6, 6, '5+1', 20, 7, 'LB', 5),
    ('USA Cash4Life', 5, 1, 60, 4, 60, 4, 4, 1, 12, 100, 0, 0, 0, 60, 4, 0, 3, 1, 60, 'Cash Ball', 'USA Cash4Life', 'usa_cash4life_numbers.txt', 'usa_cash4life', 'usa_cash4life_combos_all.zip', 'usa_cash4life_combos_all', 6, 6, '5+1', 20, 7, 'CB', 5),
    ('USA Lotto America', 5, 1, 52, 10, 52, 10, 10, 1, 10, 100, 0, 0, 0, 52, 10, 0, 3, 1, 52, 'Star Ball', 'USA Lotto America', 'usa_lotto_america_numbers.txt', 'usa_lotto_america', 'usa_lotto_america_combos_all.zip', 'usa_lotto_america_combos_all', 6, 6, '5+1', 20, 3, 'SB', 5),
    ('USA New York Take 5', 5, 0, 39, 0, 39, 0, 0, 1, 8, 100, 0, 0, 0, 39, 0, 0, 3, 0, 39, '', 'USA New York Take 5', 'usa_new_york_take_5_numbers.txt', 'usa_new_york_take_5', 'usa_new_york_take_5_combos_all.zip', 'usa_new_york_take_5_combos_all', 5, 5, '5+0', 20, 14, '', 5),
    ('USA New York Pick 10', 20, 0, 80, 0, 80, 0, 0, 1, 4, 100, 0, 0, 0, 80, 0, 0, 5, 0, 80, '', 'USA New York Pick 10', 'usa_new_york_pick_10_numbers.txt', 'usa_new_york_pick_10', 'usa_new_york_pick_10_combos_all.zip', 'usa_new_york_pick_10_combos_all', 10, 20, '20+0', 20, 7, '', 10),
    ('USA Massachusetts Mass Cash', 5, 0, 35, 0, 35, 0, 0, 1, 7, 100, 0, 0, 0, 35, 0, 0, 3, 0, 35, '', 'USA Massachusetts Mass Cash', 'usa_massachusetts_mass_cash_numbers.txt', 'usa_massachusetts_mass_cash', 'usa_massachusetts_mass_cash_combos_all.zip', 'usa_massachusetts_mass_cash_combos_all', 5, 5, '5+0', 20, 14, '', 5),
    ('Canadian 6/49', 6, 0, 49, 0, 49, 0, 0, 1, 8, 100, 0, 0, 0, 49, 0, 0, 4, 0, 49, '', 'Canadian 6-49', 'canadian_6-49_numbers.txt', 'canadian_6-49', 'canadian_6-49_combos_all.zip', 'canadian_6-49_combos_all', 6, 6, '6+0', 20, 2, '', 6),
    ('Canadian Lotto Max', 7, 0, 50, 0, 50, 0, 0, 1, 7, 100, 0, 0, 0, 50, 0, 0, 5, 0, 50, '', 'Canadian Lotto Max', 'canadian_lotto_max_numbers.txt', 'canadian_lotto_max', 'canadian_lotto_max_combos_all.zip', 'canadian_lotto_max_combos_all', 7, 7, '7+0', 20, 2, '', 7),
    ('Canadian Lottario', 6, 0, 45, 0, 45, 0, 0, 1, 8, 100, 0, 0, 0, 45, 0, 0, 4, 0, 45, '', 'Canadian Lottario', 'canadian_lottario_numbers.txt', 'canadian_lottario', 'canadian_lottario_combos_all.zip', 'canadian_lottario_combos_all', 6, 6, '6+0', 20, 1, '', 6),
    ('Canadian Ontario 49', 6, 0, 49, 0, 49, 0, 0, 1, 8, 100, 0, 0, 0, 49, 0, 0, 4, 0, 49, '', 'Canadian Ontario 49', 'canadian_ontario_49_numbers.txt', 'canadian_ontario_49', 'canadian_ontario_49_combos_all.zip', 'canadian_ontario_49_combos_all', 6, 6, '6+0', 20, 2, '', 6),
    ('Australian Powerball', 7, 1, 35, 20, 35, 20, 20, 1, 5, 100, 0, 0, 0, 35, 20, 0, 5, 1, 35, 'Powerball', 'Australian Powerball', 'australian_powerball_numbers.txt', 'australian_powerball', 'australian_powerball_combos_all.zip', 'australian_powerball_combos_all', 8, 8, '7+1', 20, 1, 'PB', 7),
    ('Australian Oz Lotto', 7, 0, 47, 0, 47, 0, 0, 1, 7, 100, 0, 0, 0, 47, 0, 0, 5, 0, 47, '', 'Australian Oz Lotto', 'australian_ozlotto_numbers.txt', 'australian_ozlotto', 'australian_ozlotto_combos_all.zip', 'australian_ozlotto_combos_all', 7, 7, '7+0', 20, 1, '', 7),
    ('Australian Monday Lotto', 6, 0, 45, 0, 45, 0, 0, 1, 7, 100, 0, 0, 0, 45, 0, 0, 4, 0, 45, '', 'Australian Monday Lotto', 'australian_monday_lotto_numbers.txt', 'australian_monday_lotto', 'australian_monday_lotto_combos_all.zip', 'australian_monday_lotto_combos_all', 6, 6, '6+0', 20, 1, '', 6),
    ('Australian Wednesday Lotto', 6, 0, 45, 0, 45, 0, 0, 1, 7, 100, 0, 0, 0, 45, 0, 0, 4, 0, 45, '', 'Australian Wednesday Lotto', 'australian_wednesday_lotto_numbers.txt', 'australian_wednesday_lotto', 'australian_wednesday_lotto_combos_all.zip', 'australian_wednesday_lotto_combos_all', 6, 6, '6+0', 20, 1, '', 6),
    ('Australian Saturday Lotto', 6, 0, 45, 0, 45, 0, 0, 1, 7, 100, 0, 0, 0, 45, 0, 0, 4, 0, 45, '', 'Australian Saturday Lotto', 'australian_saturday_lotto_numbers.txt', 'australian_saturday_lotto', 'australian_saturday_lotto_combos_all.zip', 'australian_saturday_lotto_combos_all', 6, 6, '6+0', 20, 1, '', 6),
    ('European EuroMillions', 5, 2, 50, 12, 50, 12, 12, 1, 10, 100, 0, 0, 0, 50, 12, 0, 3, 2, 50, 'Lucky Star', 'European EuroMillions', 'european_euromillions_numbers.txt', 'european_euromillions', 'european_euromillions_combos_all.zip', 'european_euromillions_combos_all', 7, 7, '5+2', 20, 2, 'LS', 5),
    ('European EuroJackpot', 5, 2, 50, 12, 50, 12, 12, 1, 10, 100, 0, 0, 0, 50, 12, 0, 3, 2, 50, 'Euro Number', 'European EuroJackpot', 'european_eurojackpot_numbers.txt', 'european_eurojackpot', 'european_eurojackpot_combos_all.zip', 'european_eurojackpot_combos_all', 7, 7, '5+2', 20, 2, 'EN', 5),
    ('European Viking Lotto', 6, 1, 48, 5, 48, 5, 5, 1, 8, 100, 0, 0, 0, 48, 5, 0, 4, 1, 48, 'Viking Number', 'European Viking Lotto', 'european_viking_lotto_numbers.txt', 'european_viking_lotto', 'european_viking_lotto_combos_all.zip', 'european_viking_lotto_combos_all', 7, 7, '6+1', 20, 1, 'VN', 6),
    ('Brazilian Mega Sena', 6, 0, 60, 0, 60, 0, 0, 1, 10, 100, 0, 0, 0, 60, 0, 0, 4, 0, 60, '', 'Brazilian Mega Sena', 'brazilian_mega_sena_numbers.txt', 'brazilian_mega_sena', 'brazilian_mega_sena_combos_all.zip', 'brazilian_mega_sena_combos_all', 6, 6, '6+0', 20, 3, '', 6),
    ('Brazilian Quina', 5, 0, 80, 0, 80, 0, 0, 1, 16, 100, 0, 0, 0, 80, 0, 0, 3, 0, 80, '', 'Brazilian Quina', 'brazilian_quina_numbers.txt', 'brazilian_quina', 'brazilian_quina_combos_all.zip', 'brazilian_quina_combos_all', 5, 5, '5+0', 20, 6, '', 5),
    ('Brazilian TimeMania', 7, 0, 80, 0, 80, 0, 0, 1, 12, 100, 0, 0, 0, 80, 0, 0, 5, 0, 80, '', 'Brazilian TimeMania', 'brazilian_timemania_numbers.txt', 'brazilian_timemania', 'brazilian_timemania_combos_all.zip', 'brazilian_timemania_combos_all', 7, 7, '7+0', 20, 3, '', 7),
    ('Brazilian LotoMania', 20, 0, 99, 0, 99, 0, 0, 0, 5, 100, 0, 0, 0, 99, 0, 0, 5, 0, 99, '', 'Brazilian LotoMania', 'brazilian_lotomania_numbers.txt', 'brazilian_lotomania', 'brazilian_lotomania_combos_all.zip', 'brazilian_lotomania_combos_all', 50, 20, '20+0', 20, 3, '', 50);
