-- The news server (catalog news): today's news rows and the machines' MAC and IP.
create table [news] (
    [title] nvarchar(500),
    [url] nvarchar(2000),
    [dtime] datetime
);
create table [aieIE] (
    [mac] nvarchar(100),
    [ip] nvarchar(100),
    [time] nvarchar(100)
);
