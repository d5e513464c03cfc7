CREATE TABLE Admin (Id integer PRIMARY KEY AUTOINCREMENT, firstName text, email text, password text);
CREATE TABLE novel (Id integer PRIMARY KEY AUTOINCREMENT, novelName text, authorName text, image text, link text, category text, description text, novelFile text, Price int);
CREATE TABLE user (Id integer PRIMARY KEY AUTOINCREMENT, name text, email text, comment text, image text, novelId int);
