-- 建表脚本: 数据库文件不存在时由 SQLite.CreateDatabase 执行
-- 代码以(int)读取的列声明为INT(读出Int32), 主键为INTEGER
CREATE TABLE [Members] (
    [ID] INTEGER PRIMARY KEY,
    [CallNumber] VARCHAR(10),
    [SerialNum] INT NOT NULL DEFAULT 0,
    [TrueName] VARCHAR(10),
    [Gender] VARCHAR(4),
    [Education] VARCHAR(50),
    [Birthplace] VARCHAR(50),
    [Position] VARCHAR(50),
    [JobTitle] VARCHAR(50),
    [Company] VARCHAR(100),
    [ConyAddress] VARCHAR(200),
    [ConyZip] VARCHAR(10),
    [OfficePhone] VARCHAR(20),
    [CardID] VARCHAR(18),
    [BirthDay] DATETIME,
    [FmlyAddress] VARCHAR(200),
    [FmlyZip] VARCHAR(10),
    [FmlyPhone] VARCHAR(20),
    [Address] VARCHAR(200),
    [Zip] VARCHAR(10),
    [OICQ] VARCHAR(15),
    [Email] VARCHAR(200),
    [Mobile] VARCHAR(15),
    [Nation] VARCHAR(10),
    [Journal] VARCHAR(10),
    [Levels] VARCHAR(4),
    [Remarks] VARCHAR(500),
    [ProvId] INT NOT NULL DEFAULT 0,
    [CityId] INT NOT NULL DEFAULT 0,
    [TownId] INT NOT NULL DEFAULT 0,
    [Status] INT NOT NULL DEFAULT 0,
    [JoinTime] DATETIME,
    [UpdateTime] DATETIME,
    [CreateTime] DATETIME DEFAULT (datetime('now', 'localtime')),
    [IntView] INT NOT NULL DEFAULT 0,
    [Password] VARCHAR(100)
);
CREATE TABLE [PaymentLogs] (
    [ID] INTEGER PRIMARY KEY,
    [UserID] INT NOT NULL,
    [Amount] INT NOT NULL DEFAULT 0,
    [PaymentDay] DATETIME,
    [CutoffDay] DATETIME,
    [CreateTime] DATETIME DEFAULT (datetime('now', 'localtime'))
);
CREATE TABLE [Certificates] (
    [ID] INTEGER PRIMARY KEY,
    [UserID] INT NOT NULL,
    [Number] VARCHAR(50),
    [IssueTime] DATETIME,
    [CutoffDay] DATETIME,
    [Level] INT NOT NULL DEFAULT 0,
    [CreateTime] DATETIME DEFAULT (datetime('now', 'localtime'))
);
CREATE TABLE [Permits] (
    [ID] INTEGER PRIMARY KEY,
    [UserID] INT NOT NULL,
    [Number] VARCHAR(50),
    [IssueTime] DATETIME,
    [CutoffDay] DATETIME,
    [UpdateTime] DATETIME DEFAULT (datetime('now', 'localtime'))
);
CREATE TABLE [Admin] (
    [ID] INTEGER PRIMARY KEY,
    [AdminName] VARCHAR(50),
    [Password] VARCHAR(100),
    [TrueName] VARCHAR(50),
    [CityID] INT NOT NULL DEFAULT 0,
    [TownId] VARCHAR(200),
    [Root] INT NOT NULL DEFAULT 0,
    [LoginIP] VARCHAR(50),
    [LastTime] DATETIME
);
CREATE TABLE [Shortcut] (
    [ID] INTEGER PRIMARY KEY,
    [UserID] INT NOT NULL,
    [Random] VARCHAR(50),
    [Email] VARCHAR(200),
    [CreateTime] DATETIME DEFAULT (datetime('now', 'localtime'))
);
CREATE TABLE [MattersLog] (
    [ID] INTEGER PRIMARY KEY,
    [UserID] INT NOT NULL,
    [Content] VARCHAR(500),
    [CreateTime] DATETIME DEFAULT (datetime('now', 'localtime'))
);
CREATE TABLE [Regions] (
    [ID] INTEGER PRIMARY KEY,
    [Pid] INT NOT NULL DEFAULT 0,
    [Name] VARCHAR(30),
    [Zip] VARCHAR(10)
);
CREATE TABLE [News] (
    [ID] INTEGER PRIMARY KEY,
    [Subject] VARCHAR(100),
    [Content] TEXT,
    [IntView] INT NOT NULL DEFAULT 0,
    [Visible] INT NOT NULL DEFAULT 0,
    [isTop] INT NOT NULL DEFAULT 0,
    [CreateTime] DATETIME DEFAULT (datetime('now', 'localtime'))
);
