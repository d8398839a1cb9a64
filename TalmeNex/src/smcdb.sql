-- The local database smcdb. Each connection runs this script, so a clean start creates the
-- tables and the params rows, and later starts keep what is stored.
CREATE TABLE IF NOT EXISTS Params (name TEXT PRIMARY KEY, value TEXT);
CREATE TABLE IF NOT EXISTS ContentElements (id INTEGER PRIMARY KEY AUTOINCREMENT, Body TEXT, Name TEXT,
    ServerId INTEGER, Status TEXT, Title TEXT, Url TEXT, Intro TEXT, Tags TEXT, Dir TEXT, Time TEXT, PageTitle TEXT);
CREATE TABLE IF NOT EXISTS sitesInfo (id INTEGER PRIMARY KEY AUTOINCREMENT, saveTags INTEGER, categoryId INTEGER,
    blogId INTEGER, bodyElementName TEXT, lastUrl TEXT, promptCounter INTEGER, showWarning INTEGER,
    siteToolBarStatus NUMERIC, siteUrl TEXT, defaultTags TEXT);
CREATE TABLE IF NOT EXISTS Tags (domain TEXT PRIMARY KEY, tags TEXT);
INSERT OR IGNORE INTO Params (name, value) VALUES ('ellarelActivated', 'false');
INSERT OR IGNORE INTO Params (name, value) VALUES ('showWarning', 'true');
INSERT OR IGNORE INTO Params (name, value) VALUES ('rememberMe', 'false');
INSERT OR IGNORE INTO Params (name, value) VALUES ('user', '');
INSERT OR IGNORE INTO Params (name, value) VALUES ('pass', '');
INSERT OR IGNORE INTO Params (name, value) VALUES ('signature', '');
INSERT OR IGNORE INTO Params (name, value) VALUES ('tags', NULL);
INSERT OR IGNORE INTO Params (name, value) VALUES ('updateDone', 'false');
INSERT OR IGNORE INTO Params (name, value) VALUES ('UpdatesAutoInstall', 'false');
