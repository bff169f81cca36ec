-- The plainest HM2 database the HM2 repository reads (HM2Database, HM2Repository): settings
-- (CurrentPlayer, BackupFolder), tables, game types, players and their aliases, hand histories.
CREATE TABLE settings (key text PRIMARY KEY, value text);
CREATE TABLE Tables (Table_ID integer PRIMARY KEY, TableName text NOT NULL);
CREATE TABLE GameInfos (GameType_ID integer PRIMARY KEY, AnteInCents integer NOT NULL, BigBlindInCents integer NOT NULL,
    CurrencyType_ID smallint NOT NULL, IsTourney boolean NOT NULL, PokerGameType_ID smallint NOT NULL,
    SmallBlindInCents integer NOT NULL, TableSize smallint NOT NULL);
CREATE TABLE Players (Player_ID integer PRIMARY KEY, PlayerName text NOT NULL, PokerSite_ID smallint NOT NULL,
    CashHands integer NOT NULL, TourneyHands integer NOT NULL, OptimizationStatus smallint NOT NULL);
CREATE TABLE AliasPlayers (PlayerNameAndSiteIdentifier text NOT NULL, AliasPlayerNameAndSiteIdentifier text NOT NULL);
CREATE TABLE hands (PokerSite_ID integer NOT NULL, GameNumber bigint NOT NULL, HandHistory text,
    PRIMARY KEY (PokerSite_ID, GameNumber));
