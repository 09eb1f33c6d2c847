-- The local database (catalog aIE): the tables and columns the program's SQL names.
create table [history] (
    [id] int identity(1,1) primary key,
    [title] nvarchar(500),
    [url] nvarchar(2000),
    [times] nvarchar(100),
    [num] int default 0,
    [yn] int default 0
);
create table [urlHistory] (
    [id] int identity(1,1) primary key,
    [url] nvarchar(2000),
    [name] nvarchar(500)
);
create table [addType] (
    [name] nvarchar(100),
    [url] nvarchar(2000)
);
create table [bestfav] (
    [name] nvarchar(100),
    [url] nvarchar(2000)
);
create table [musiclist] (
    [id] int identity(1,1) primary key,
    [info] nvarchar(4000),
    [bh] int
);
