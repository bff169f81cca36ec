-- The plainest HM3 store HM3Database reads: the tables and columns its queries name.
-- Ante, Sb and Bb are in hundredths of a cent (the query divides by 100 to get cents).
-- Players.PlayerName || '_' || SiteId is a player's key; Aliases names players by that key.
-- Handsplayers.Runit holds a player's hand records, each a 2-byte big-endian length and the record.
CREATE TABLE Playinfo (PlayId INTEGER PRIMARY KEY, TableName TEXT NOT NULL);
CREATE TABLE Gametypes (GameTypeId INTEGER PRIMARY KEY, Ante INTEGER NOT NULL, Sb INTEGER NOT NULL, Bb INTEGER NOT NULL,
    IsTourney INTEGER NOT NULL, PokerGameTypeId INTEGER NOT NULL, Gamecurrency INTEGER NOT NULL, TableSize INTEGER NOT NULL);
CREATE TABLE Players (PlayerId INTEGER PRIMARY KEY, PlayerName TEXT NOT NULL, SiteId INTEGER, CashHands INTEGER NOT NULL,
    TourneyHands INTEGER NOT NULL, OptimizationStatus INTEGER NOT NULL, LastActivity TEXT);
CREATE TABLE Aliases (PlayerName TEXT NOT NULL, AliasName TEXT NOT NULL);
CREATE TABLE Gamesplayed (Gamenumber TEXT NOT NULL, PokersiteId INTEGER NOT NULL, HandhistoryText TEXT);
CREATE TABLE BlobTable (Name TEXT PRIMARY KEY, Content TEXT);
CREATE TABLE Handsplayers (PlayerId INTEGER NOT NULL, PlayersVpip INTEGER NOT NULL, PlayersAround INTEGER NOT NULL, Runit BLOB);
