CREATE TABLE IF NOT EXISTS "Sources" ("Id" serial PRIMARY KEY, "Name" text, "Type" text, "Genre" text);
CREATE TABLE IF NOT EXISTS "Users" ("Id" serial PRIMARY KEY, "Name" text, "Email" text, "UserName" text, "Password" text);
CREATE TABLE IF NOT EXISTS "Ratings" ("Id" serial PRIMARY KEY, "UserId" int REFERENCES "Users");
CREATE TABLE IF NOT EXISTS "Songs" ("Id" serial PRIMARY KEY, "Name" text, "RatingId" int NOT NULL, "Link" text,
    "SourceId" int NOT NULL REFERENCES "Sources" ON DELETE CASCADE);
