-- The game's database; new_baza.bytes is made from it by: sqlite3 new_baza.bytes < new_baza.sql
-- The scripts read the columns by position.
CREATE TABLE Main (Id INTEGER PRIMARY KEY, HiScore INTEGER, Sound INTEGER, Pritsel INTEGER, AllScore INTEGER, Torus INTEGER, TorusSelected INTEGER);
INSERT INTO Main VALUES (1, 0, 1, 0, 0, 50, 1);
CREATE TABLE Envirement (Id INTEGER PRIMARY KEY, Name TEXT, Buy INTEGER, Active INTEGER);
INSERT INTO Envirement VALUES (1, 'Day', 1, 1), (2, 'Night', 0, 0);
CREATE TABLE Torus (Id INTEGER PRIMARY KEY, Price INTEGER, Buy INTEGER, Selected INTEGER);
INSERT INTO Torus VALUES (1, 0, 1, 1), (2, 20, 0, 0), (3, 40, 0, 0), (4, 60, 0, 0), (5, 80, 0, 0), (6, 100, 0, 0), (7, 150, 0, 0), (8, 200, 0, 0), (9, 300, 0, 0), (10, 500, 0, 0);
-- One ring a pole (TorusBig, KazhdiyShestSmall); the small-ring poles are among ShestDefault.
CREATE TABLE level (Id INTEGER PRIMARY KEY, level INTEGER, TorusBig INTEGER, ShestDefault INTEGER, PopitkiBig INTEGER, Reserved INTEGER, TorusSmall INTEGER, KazhdiyShestSmall INTEGER, PopitkiSmall INTEGER);
INSERT INTO level VALUES
(1, 1, 1, 3, 6, 0, 0, 1, 0),
(2, 2, 1, 3, 5, 0, 0, 1, 0),
(3, 3, 1, 4, 6, 0, 0, 1, 0),
(4, 4, 1, 4, 5, 0, 0, 1, 0),
(5, 5, 1, 5, 7, 0, 0, 1, 0),
(6, 6, 1, 5, 6, 0, 1, 1, 2),
(7, 7, 1, 5, 5, 0, 1, 1, 2),
(8, 8, 1, 6, 7, 0, 1, 1, 2),
(9, 9, 1, 6, 6, 0, 2, 1, 3),
(10, 10, 1, 6, 5, 0, 2, 1, 3),
(11, 11, 1, 7, 7, 0, 2, 1, 3),
(12, 12, 1, 7, 6, 0, 2, 1, 3),
(13, 13, 1, 7, 6, 0, 3, 1, 4),
(14, 14, 1, 8, 7, 0, 3, 1, 4),
(15, 15, 1, 8, 6, 0, 3, 1, 4),
(16, 16, 1, 8, 6, 0, 3, 1, 3),
(17, 17, 1, 9, 7, 0, 3, 1, 4),
(18, 18, 1, 9, 7, 0, 4, 1, 5),
(19, 19, 1, 9, 6, 0, 4, 1, 5),
(20, 20, 1, 10, 7, 0, 4, 1, 5),
(21, 21, 1, 10, 6, 0, 4, 1, 4);
CREATE TABLE levelsResult (Id INTEGER PRIMARY KEY, Levels INTEGER, Star INTEGER, Score INTEGER, LevelsActive INTEGER);
INSERT INTO levelsResult VALUES (1, 1, 0, 0, 1), (2, 2, 0, 0, 0), (3, 3, 0, 0, 0), (4, 4, 0, 0, 0), (5, 5, 0, 0, 0), (6, 6, 0, 0, 0), (7, 7, 0, 0, 0), (8, 8, 0, 0, 0), (9, 9, 0, 0, 0), (10, 10, 0, 0, 0), (11, 11, 0, 0, 0), (12, 12, 0, 0, 0), (13, 13, 0, 0, 0), (14, 14, 0, 0, 0), (15, 15, 0, 0, 0), (16, 16, 0, 0, 0), (17, 17, 0, 0, 0), (18, 18, 0, 0, 0), (19, 19, 0, 0, 0), (20, 20, 0, 0, 0), (21, 21, 0, 0, 0);
CREATE TABLE PlayerName (Id INTEGER PRIMARY KEY, Player1 TEXT, Player2 TEXT, Player3 TEXT);
INSERT INTO PlayerName VALUES (1, '', '', '');
