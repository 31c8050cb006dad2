-- The site's database on PostgreSQL, behind the SQL Server stand-in.
CREATE SCHEMA dbo;
CREATE TABLE dbo."MWebContent" (
    "MWebContentID" serial PRIMARY KEY,
    "PageName" varchar(50) NOT NULL,
    "GroupName" varchar(50) NOT NULL,
    "TheContent" text NOT NULL
);
INSERT INTO dbo."MWebContent" ("PageName", "GroupName", "TheContent") VALUES
    ('StartPage', 'Pages', '<h1>Welcome</h1><p>This is the start page.</p>'),
    ('Page2', 'Pages', '<h1>Page two</h1><p>This is the second page.</p>');
