-- Schema and seed rows of the mgusersdb database (global.usersDBconn_str), SQLite.
-- Loaded by stubs/SqlClient.cs when the database file does not exist yet.

CREATE TABLE users_table (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    name TEXT NOT NULL UNIQUE COLLATE NOCASE,
    password TEXT NOT NULL DEFAULT '',
    email TEXT NOT NULL DEFAULT '',
    ratio INTEGER NOT NULL DEFAULT 1000,
    dragcoins INTEGER NOT NULL DEFAULT 0,
    permission INTEGER NOT NULL DEFAULT 0,
    league INTEGER NOT NULL DEFAULT 0,
    gamecount INTEGER NOT NULL DEFAULT 0,
    gamewon INTEGER NOT NULL DEFAULT 0,
    rateapp INTEGER NOT NULL DEFAULT 0,
    ispremiun INTEGER NOT NULL DEFAULT 0,
    pregamerec INTEGER NOT NULL DEFAULT 0,
    firstgame TEXT NOT NULL DEFAULT '0000000000',
    country TEXT NOT NULL DEFAULT ''
);

CREATE TABLE gamelogs_table (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    withbot INTEGER NOT NULL DEFAULT 0,
    player1 TEXT COLLATE NOCASE,
    player2 TEXT COLLATE NOCASE,
    war1 TEXT,
    war2 TEXT,
    ratiodicr INTEGER NOT NULL DEFAULT 0,
    isServFault INTEGER NOT NULL DEFAULT 0,
    raundplay INTEGER NOT NULL DEFAULT 0,
    finish INTEGER NOT NULL DEFAULT 0,
    whowon TEXT COLLATE NOCASE
);

-- Items a player owns. place: 0 arms, 1 head, 2 body, 3 additional; warnumb: 1 ninja, 2 knight, 3 wizard.
CREATE TABLE userscloses_table (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    playerid INTEGER NOT NULL,
    wepindex INTEGER NOT NULL,
    place INTEGER NOT NULL DEFAULT 0,
    warnumb INTEGER NOT NULL DEFAULT 1,
    isup INTEGER NOT NULL DEFAULT 0,
    gamestobroke INTEGER NOT NULL DEFAULT 0,
    incrattack INTEGER NOT NULL DEFAULT 0,
    incrshield INTEGER NOT NULL DEFAULT 0,
    incrhealth INTEGER NOT NULL DEFAULT 0
);

-- Skills a player owns, with how many uses are left.
CREATE TABLE usersstuffs_table (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    playerid INTEGER NOT NULL,
    warnumber INTEGER NOT NULL DEFAULT 1,
    skillindex INTEGER NOT NULL,
    skillamount INTEGER NOT NULL DEFAULT 0,
    skillname TEXT NOT NULL DEFAULT ''
);

-- Skills known to the game: the default ones of each hero (isdefault = 1) and those the shop sells.
-- skillindex: first digit the class (= warnumber), second the lowest league.
CREATE TABLE allskills_table (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    skillindex INTEGER NOT NULL UNIQUE,
    isdefault INTEGER NOT NULL DEFAULT 0,
    warnumber INTEGER NOT NULL,
    price INTEGER NOT NULL DEFAULT 0
);

-- Items the shop sells: wepindex (first digit the hero, second the place), nameindex into
-- language_scr.stuffsnames_str, increases in percent, gamestobroke the durability in games.
CREATE TABLE allcloses_table (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    wepindex INTEGER NOT NULL UNIQUE,
    nameindex INTEGER NOT NULL DEFAULT 0,
    warnumb INTEGER NOT NULL,
    place INTEGER NOT NULL DEFAULT 0,
    incrattack INTEGER NOT NULL DEFAULT 0,
    incrshield INTEGER NOT NULL DEFAULT 0,
    incrhealth INTEGER NOT NULL DEFAULT 0,
    gamestobroke INTEGER NOT NULL DEFAULT 0,
    price INTEGER NOT NULL DEFAULT 0
);

CREATE TABLE bots_table (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    botname TEXT NOT NULL COLLATE NOCASE,
    botlevel INTEGER NOT NULL DEFAULT 0
);

CREATE TABLE bugreport_table (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    userid INTEGER,
    bugtext TEXT,
    date DATETIME
);

-- type 0: one class (class); type 1: class pair (type1class, type2class); type 2: skill (skillindex, class).
CREATE TABLE stat_table (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    type INTEGER NOT NULL DEFAULT 0,
    class INTEGER NOT NULL DEFAULT 0,
    type1class INTEGER NOT NULL DEFAULT 0,
    type2class INTEGER NOT NULL DEFAULT 0,
    skillindex INTEGER NOT NULL DEFAULT 0,
    gamecount INTEGER NOT NULL DEFAULT 1,
    gamewinner INTEGER NOT NULL DEFAULT 0
);

-- Quotes shown on a lost game: author<lang>, text<lang> for each language code of global.language_str.
CREATE TABLE umnfraze_table (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    authoren TEXT NOT NULL DEFAULT '',
    texten TEXT NOT NULL DEFAULT '',
    authorru TEXT NOT NULL DEFAULT '',
    textru TEXT NOT NULL DEFAULT ''
);

-- Read only by preGame_scr, which nothing reaches.
CREATE TABLE warriors_table (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    name TEXT NOT NULL,
    attack INTEGER NOT NULL DEFAULT 0,
    shield INTEGER NOT NULL DEFAULT 0,
    health INTEGER NOT NULL DEFAULT 0
);

CREATE TABLE allstuffs_table (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    wepindex INTEGER NOT NULL,
    name TEXT NOT NULL DEFAULT '',
    incratack INTEGER NOT NULL DEFAULT 0,
    incrshield INTEGER NOT NULL DEFAULT 0,
    incrhealth INTEGER NOT NULL DEFAULT 0
);

-- Default skills: ninja (1), knight (2), wizard (3).
INSERT INTO allskills_table (skillindex, isdefault, warnumber, price) VALUES (110001, 1, 1, 0);
INSERT INTO allskills_table (skillindex, isdefault, warnumber, price) VALUES (110002, 1, 1, 0);
INSERT INTO allskills_table (skillindex, isdefault, warnumber, price) VALUES (110003, 1, 1, 0);
INSERT INTO allskills_table (skillindex, isdefault, warnumber, price) VALUES (210001, 1, 2, 0);
INSERT INTO allskills_table (skillindex, isdefault, warnumber, price) VALUES (210002, 1, 2, 0);
INSERT INTO allskills_table (skillindex, isdefault, warnumber, price) VALUES (210003, 1, 2, 0);
INSERT INTO allskills_table (skillindex, isdefault, warnumber, price) VALUES (310001, 1, 3, 0);
INSERT INTO allskills_table (skillindex, isdefault, warnumber, price) VALUES (310002, 1, 3, 0);
INSERT INTO allskills_table (skillindex, isdefault, warnumber, price) VALUES (310003, 1, 3, 0);
-- Skills the shop sells.
INSERT INTO allskills_table (skillindex, isdefault, warnumber, price) VALUES (110004, 0, 1, 40);
INSERT INTO allskills_table (skillindex, isdefault, warnumber, price) VALUES (120001, 0, 1, 60);
INSERT INTO allskills_table (skillindex, isdefault, warnumber, price) VALUES (130001, 0, 1, 90);
INSERT INTO allskills_table (skillindex, isdefault, warnumber, price) VALUES (210004, 0, 2, 40);
INSERT INTO allskills_table (skillindex, isdefault, warnumber, price) VALUES (220001, 0, 2, 60);
INSERT INTO allskills_table (skillindex, isdefault, warnumber, price) VALUES (250001, 0, 2, 150);
INSERT INTO allskills_table (skillindex, isdefault, warnumber, price) VALUES (310004, 0, 3, 40);
INSERT INTO allskills_table (skillindex, isdefault, warnumber, price) VALUES (320001, 0, 3, 60);
INSERT INTO allskills_table (skillindex, isdefault, warnumber, price) VALUES (330001, 0, 3, 90);
-- Items the shop sells, a few for each hero.
INSERT INTO allcloses_table (wepindex, nameindex, warnumb, place, incrattack, incrshield, incrhealth, gamestobroke, price) VALUES (1010002, 15, 1, 0, 10, 0, 0, 20, 50);
INSERT INTO allcloses_table (wepindex, nameindex, warnumb, place, incrattack, incrshield, incrhealth, gamestobroke, price) VALUES (1010003, 18, 1, 0, 15, 0, 0, 25, 90);
INSERT INTO allcloses_table (wepindex, nameindex, warnumb, place, incrattack, incrshield, incrhealth, gamestobroke, price) VALUES (1110002, 16, 1, 1, 0, 5, 0, 20, 40);
INSERT INTO allcloses_table (wepindex, nameindex, warnumb, place, incrattack, incrshield, incrhealth, gamestobroke, price) VALUES (1210002, 9, 1, 2, 0, 10, 5, 20, 60);
INSERT INTO allcloses_table (wepindex, nameindex, warnumb, place, incrattack, incrshield, incrhealth, gamestobroke, price) VALUES (1310001, 11, 1, 3, 5, 0, 5, 15, 70);
INSERT INTO allcloses_table (wepindex, nameindex, warnumb, place, incrattack, incrshield, incrhealth, gamestobroke, price) VALUES (2010002, 23, 2, 0, 10, 0, 0, 20, 50);
INSERT INTO allcloses_table (wepindex, nameindex, warnumb, place, incrattack, incrshield, incrhealth, gamestobroke, price) VALUES (2010003, 28, 2, 0, 15, 0, 0, 25, 90);
INSERT INTO allcloses_table (wepindex, nameindex, warnumb, place, incrattack, incrshield, incrhealth, gamestobroke, price) VALUES (2110002, 25, 2, 1, 0, 5, 0, 20, 40);
INSERT INTO allcloses_table (wepindex, nameindex, warnumb, place, incrattack, incrshield, incrhealth, gamestobroke, price) VALUES (2210002, 21, 2, 2, 0, 10, 5, 20, 60);
INSERT INTO allcloses_table (wepindex, nameindex, warnumb, place, incrattack, incrshield, incrhealth, gamestobroke, price) VALUES (2310001, 19, 2, 3, 5, 0, 5, 15, 70);
INSERT INTO allcloses_table (wepindex, nameindex, warnumb, place, incrattack, incrshield, incrhealth, gamestobroke, price) VALUES (3010002, 33, 3, 0, 10, 0, 0, 20, 50);
INSERT INTO allcloses_table (wepindex, nameindex, warnumb, place, incrattack, incrshield, incrhealth, gamestobroke, price) VALUES (3010003, 34, 3, 0, 15, 0, 0, 25, 90);
INSERT INTO allcloses_table (wepindex, nameindex, warnumb, place, incrattack, incrshield, incrhealth, gamestobroke, price) VALUES (3110002, 31, 3, 1, 0, 5, 0, 20, 40);
INSERT INTO allcloses_table (wepindex, nameindex, warnumb, place, incrattack, incrshield, incrhealth, gamestobroke, price) VALUES (3210002, 35, 3, 2, 0, 10, 5, 20, 60);
INSERT INTO allcloses_table (wepindex, nameindex, warnumb, place, incrattack, incrshield, incrhealth, gamestobroke, price) VALUES (3310001, 37, 3, 3, 5, 0, 5, 15, 70);

-- Bots of each level (ladderGame_scr picks the level from the player's rating) and their users.
INSERT INTO bots_table (botname, botlevel) VALUES ('Sparrow', 0);
INSERT INTO bots_table (botname, botlevel) VALUES ('Pebble', 0);
INSERT INTO bots_table (botname, botlevel) VALUES ('Ferret', 1);
INSERT INTO bots_table (botname, botlevel) VALUES ('Nettle', 1);
INSERT INTO bots_table (botname, botlevel) VALUES ('Lynx', 2);
INSERT INTO bots_table (botname, botlevel) VALUES ('Granite', 2);
INSERT INTO bots_table (botname, botlevel) VALUES ('Badger', 3);
INSERT INTO bots_table (botname, botlevel) VALUES ('Hawthorn', 3);
INSERT INTO bots_table (botname, botlevel) VALUES ('Wolverine', 4);
INSERT INTO bots_table (botname, botlevel) VALUES ('Ironwood', 4);
INSERT INTO bots_table (botname, botlevel) VALUES ('Firedrake', 5);
INSERT INTO bots_table (botname, botlevel) VALUES ('Stormcrow', 5);

INSERT INTO users_table (name, ratio, league, country) VALUES ('Sparrow', 980, 0, 'us');
INSERT INTO users_table (name, ratio, league, country) VALUES ('Pebble', 995, 0, 'ru');
INSERT INTO users_table (name, ratio, league, country) VALUES ('Ferret', 1015, 1, 'ru');
INSERT INTO users_table (name, ratio, league, country) VALUES ('Nettle', 1025, 1, 'us');
INSERT INTO users_table (name, ratio, league, country) VALUES ('Lynx', 1045, 2, 'us');
INSERT INTO users_table (name, ratio, league, country) VALUES ('Granite', 1055, 2, 'ru');
INSERT INTO users_table (name, ratio, league, country) VALUES ('Badger', 1080, 3, 'ru');
INSERT INTO users_table (name, ratio, league, country) VALUES ('Hawthorn', 1095, 3, 'us');
INSERT INTO users_table (name, ratio, league, country) VALUES ('Wolverine', 1120, 4, 'us');
INSERT INTO users_table (name, ratio, league, country) VALUES ('Ironwood', 1140, 4, 'ru');
INSERT INTO users_table (name, ratio, league, country) VALUES ('Firedrake', 1200, 5, 'ru');
INSERT INTO users_table (name, ratio, league, country) VALUES ('Stormcrow', 1250, 5, 'us');

-- Statistics rows that the game only updates: each class (type 0) and each class pair (type 1).
INSERT INTO stat_table (type, class, gamecount, gamewinner) VALUES (0, 1, 0, 0);
INSERT INTO stat_table (type, class, gamecount, gamewinner) VALUES (0, 2, 0, 0);
INSERT INTO stat_table (type, class, gamecount, gamewinner) VALUES (0, 3, 0, 0);
INSERT INTO stat_table (type, type1class, type2class, gamecount, gamewinner) VALUES (1, 1, 2, 0, 0);
INSERT INTO stat_table (type, type1class, type2class, gamecount, gamewinner) VALUES (1, 1, 3, 0, 0);
INSERT INTO stat_table (type, type1class, type2class, gamecount, gamewinner) VALUES (1, 2, 3, 0, 0);

-- Quotes (proverbs, in our own wording).
INSERT INTO umnfraze_table (authoren, texten, authorru, textru) VALUES ('Proverb', 'Fall seven times, stand up eight.', 'Пословица', 'Упади семь раз, поднимись восемь.');
INSERT INTO umnfraze_table (authoren, texten, authorru, textru) VALUES ('Proverb', 'Practice makes perfect.', 'Пословица', 'Повторение - мать учения.');
INSERT INTO umnfraze_table (authoren, texten, authorru, textru) VALUES ('Proverb', 'A smooth sea never made a skilled sailor.', 'Пословица', 'Спокойное море не делает моряка умелым.');
INSERT INTO umnfraze_table (authoren, texten, authorru, textru) VALUES ('Proverb', 'Little by little, a bird builds its nest.', 'Пословица', 'По зёрнышку птица гнездо вьёт.');
