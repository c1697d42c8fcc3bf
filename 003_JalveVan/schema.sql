-- SQLite schema of the JalveVan test-case manager: every table and column that Data.cs names.
-- Create a database with: sqlite3 jalvevan.db < 003_JalveVan/schema.sql
CREATE TABLE Roles (
    ID INTEGER PRIMARY KEY,
    Description TEXT NOT NULL,
    EnvironPermissions INTEGER NOT NULL DEFAULT 0,
    PlanPermissions INTEGER NOT NULL DEFAULT 0,
    ReleasePermissions INTEGER NOT NULL DEFAULT 0,
    RolePermissions INTEGER NOT NULL DEFAULT 0,
    ServerOptPermissions INTEGER NOT NULL DEFAULT 0,
    UserPermissions INTEGER NOT NULL DEFAULT 0
);

CREATE TABLE Users (
    ID INTEGER PRIMARY KEY,
    Name TEXT NOT NULL,
    UserName TEXT NOT NULL UNIQUE,
    Password TEXT NOT NULL,
    RoleID INTEGER REFERENCES Roles(ID),
    Active TEXT
);

CREATE TABLE Environments (
    ID INTEGER PRIMARY KEY,
    Description TEXT NOT NULL
);

CREATE TABLE Releases (
    ID INTEGER PRIMARY KEY,
    Description TEXT NOT NULL,
    ExpirationDate DATE,
    Active TEXT
);

CREATE TABLE ServerOptions (
    ID INTEGER PRIMARY KEY,
    UploadType TEXT,
    Path TEXT,
    UserName TEXT,
    Password TEXT,
    AutoActivateUsers TEXT,
    DefaultRole INTEGER
);

CREATE TABLE Plans (
    ID INTEGER PRIMARY KEY,
    CreatorID INTEGER,
    ReleaseID INTEGER REFERENCES Releases(ID),
    ReferenceNumber TEXT,
    Description TEXT
);

-- NodeType: 0 plan, 1 suite, 2 case (the NodeType enum). Path: 001, 001.001, ...
CREATE TABLE CaseSuites (
    ID INTEGER PRIMARY KEY,
    ParentPlanID INTEGER REFERENCES Plans(ID),
    NodeType INTEGER NOT NULL,
    Path TEXT NOT NULL,
    Description TEXT,
    CreatorID INTEGER,
    LastModifiedByID INTEGER,
    DateModified DATE,
    Category TEXT,
    EnvironmentID INTEGER,
    AssignedTesterID INTEGER,
    Steps TEXT
);

CREATE TABLE Attachments (
    ID INTEGER PRIMARY KEY,
    CaseID INTEGER REFERENCES CaseSuites(ID),
    FileName TEXT NOT NULL,
    UploadedBy INTEGER
);

-- The settings log in as Guest/guest by default.
INSERT INTO Roles (ID, Description) VALUES (1, 'Guest');
INSERT INTO Users (ID, Name, UserName, Password, RoleID, Active) VALUES (1, 'Guest', 'Guest', 'guest', 1, 'TRUE');
INSERT INTO ServerOptions (ID) VALUES (1);
