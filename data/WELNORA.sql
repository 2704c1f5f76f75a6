-- WELNORA.db: settings tables read by the program (made at build with sqlite3)
CREATE TABLE LanguageTable(name TEXT, textcn TEXT, texten TEXT, form TEXT, type TEXT);
