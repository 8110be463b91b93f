/*
 * End-to-end tests that drive a running copy of the site over HTTP and check its effects directly
 * in its PostgreSQL database. Send, Post and Query are the shared helpers: Send fetches or posts
 * and fails on any error status, Post turns name/value pairs into a form, and Query runs one
 * parameterised SQL statement. Data is inserted either through the site's admin actions or
 * straight into the tables with AddSource. Each name a test creates carries the run's unique
 * suffix, so rows left by earlier runs never satisfy or break an assertion.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using Npgsql;
using Xunit;

namespace MyProjectv2.Tests
{
    // Runs against the site that start.sh serves on 127.0.0.1:8080, and against its database.
    public class SiteTests
    {
        static readonly HttpClient client = new HttpClient { BaseAddress = new Uri("http://127.0.0.1:8080/") };
        /// <summary>
        /// The first 10 hex digits of a new GUID, shared by every test in one run.
        /// </summary>
        static readonly string unique = Guid.NewGuid().ToString("N").Substring(0, 10);

        static string Send(string path, HttpContent content)
        {
            // A null content means GET. .Result blocks until the response arrives.
            var response = content == null ? client.GetAsync(path).Result : client.PostAsync(path, content).Result;
            // Any non-2xx status throws here, so calling Send alone already asserts that the page
            // opens.
            response.EnsureSuccessStatusCode();
            return response.Content.ReadAsStringAsync().Result;
        }

        static string Post(string path, params string[] fields)
        {
            var form = new Dictionary<string, string>();
            // Fields come in name, value pairs, e.g. ("s1", "hi") gives s1=hi. An odd count
            // indexes past the end and throws, and a repeated name keeps its last value.
            for (int i = 0; i < fields.Length; i += 2)
                form[fields[i]] = fields[i + 1];
            return Send(path, new FormUrlEncodedContent(form));
        }

        static object Query(string sql, params object[] values)
        {
            using (var connection = new NpgsqlConnection("Host=127.0.0.1;Database=myprojectv2;Username=myprojectv2;Password=myprojectv2"))
            {
                connection.Open();
                var command = new NpgsqlCommand(sql, connection);
                // Values bind to @p0, @p1 and so on, in argument order.
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("p" + i, values[i]);
                // Gives the first column of the first row, or null when there is no row. count(*)
                // comes back as a long, hence 1L below.
                return command.ExecuteScalar();
            }
        }

        static int AddSource(string name, string type, string genre)
        {
            // RETURNING hands back the new row's key, so tests need not search for it by name.
            return (int)Query("INSERT INTO \"Sources\" (\"Name\", \"Type\", \"Genre\") VALUES (@p0, @p1, @p2) RETURNING \"Id\"", name, type, genre);
        }

        [Fact]
        public void HomeShowsThePostedTextAndItsPagesOpen()
        {
            Assert.Contains("You wrote: hello " + unique, Post("Home/Submit", "s1", "hello " + unique));
            // The empty path is the site root.
            foreach (var page in new[] { "", "Home/AboutUsPage", "Home/ContactUsPage" })
                Send(page, null);
        }

        [Fact]
        public void NewUserSignsUpAndInWhileATakenNameAndAWrongPasswordAreRefused()
        {
            var name = "user" + unique;
            Assert.Contains("Welcome, Ann!", Post("Register/Signup", "Name", "Ann", "Email", "ann@example.org", "UserName", name, "Password", "secret"));
            // Same UserName as the first signup; the count check that follows proves the refusal
            // stored nothing.
            Assert.Contains("taken", Post("Register/Signup", "Name", "Bob", "Email", "bob@example.org", "UserName", name, "Password", "other"));
            Assert.Equal(1L, Query("SELECT count(*) FROM \"Users\" WHERE \"UserName\" = @p0", name));
            Assert.Contains("You are signed in", Post("Register/Signin", "UserName", name, "Password", "secret"));
            Assert.Contains("do not match", Post("Register/Signin", "UserName", name, "Password", "other"));
        }

        [Fact]
        public void EachSectionFindsItsOwnEntriesByTheirFirstLetter()
        {
            var sections = new[] { "Bollywood", "Hollywood", "Lollywood", "Albums", "Artists" };
            var kinds = new[] { "Movie", "Movie", "Movie", "Album", "Artist" };
            for (int i = 0; i < 5; i++)
                AddSource("Q" + sections[i] + unique, kinds[i], i < 3 ? sections[i] : kinds[i]);
            // Only a success status is required for a movie with an empty name.
            Post("AdminSide/AddMovies", "name", "", "type", "Movie", "genre", "Bollywood");
            foreach (var section in sections)
                foreach (var action in new[] { "/Search", "/SearchClient" })
                {
                    // E.g. Bollywood opens Bollywood/BollywoodPage for /Search and
                    // Bollywood/BollywoodPageClient for /SearchClient.
                    Send(section + "/" + section + (action == "/Search" ? "Page" : "PageClient"), null);
                    var found = Post(section + action, "keyword", "Q");
                    foreach (var other in sections)
                        Assert.Equal(other == section, found.Contains("Q" + other + unique));
                    Assert.Contains("Nothing found", Post(section + action, "keyword", "#"));
                }
        }

        [Fact]
        public void AdminAddsUpdatesAndDeletesASong()
        {
            int source = AddSource("Source " + unique, "Album", "Album"), other = AddSource("Other " + unique, "Album", "Album");
            // Climbs four folders from the test's output directory to the site's src/Files, so it
            // depends on that output depth.
            string file = "song" + unique + ".mp3", notes = "notes" + unique + ".txt", files = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../src/Files");
            // Builds fresh content for each request, holding a 3-byte file and the source id.
            Func<string, MultipartFormDataContent> upload = name => new MultipartFormDataContent { { new ByteArrayContent(new byte[] { 1, 2, 3 }), "file", name }, { new StringContent(source.ToString()), "source" } };
            Send("AdminSide/AddSongs", upload(file));
            // A .txt upload must fail and must leave no file behind.
            Assert.False(client.PostAsync("AdminSide/AddSongs", upload(notes)).Result.IsSuccessStatusCode);
            Assert.False(File.Exists(Path.Combine(files, notes)));
            Assert.True(File.Exists(Path.Combine(files, file)));
            // The row keeps the upload's file name as Name and "~/Files/" plus it as Link.
            var id = Query("SELECT \"Id\" FROM \"Songs\" WHERE \"Name\" = @p0 AND \"Link\" = @p1 AND \"SourceId\" = @p2", file, "~/Files/" + file, source);

            Post("AdminSide/UpdateSongs", "id", id.ToString(), "name", "renamed" + unique, "source", other.ToString());
            // Name and source change while Link stays as it was.
            Assert.Equal("~/Files/" + file, Query("SELECT \"Link\" FROM \"Songs\" WHERE \"Id\" = @p0 AND \"Name\" = @p1 AND \"SourceId\" = @p2", id, "renamed" + unique, other));

            Post("AdminSide/DeleteSongs", "id", id.ToString());
            Assert.Null(Query("SELECT \"Id\" FROM \"Songs\" WHERE \"Id\" = @p0", id));
        }

        [Fact]
        public void AdminAddsAMovieThatItsSectionFindsThenUpdatesAndDeletesIt()
        {
            Post("AdminSide/AddMovies", "name", "K" + unique, "type", "Movie", "genre", "Lollywood");
            Assert.Contains("K" + unique, Post("Lollywood/SearchClient", "keyword", "K"));
            var id = Query("SELECT \"Id\" FROM \"Sources\" WHERE \"Name\" = @p0", "K" + unique);

            // Changing type and genre to Artist moves the entry out of Lollywood and into Artists.
            Post("AdminSide/UpdateMovies", "id", id.ToString(), "name", "J" + unique, "type", "Artist", "genre", "Artist");
            Assert.DoesNotContain("K" + unique, Post("Lollywood/SearchClient", "keyword", "K"));
            // Artists results show the id, a space, then the name.
            Assert.Contains(id + " J" + unique, Post("Artists/Search", "keyword", "J"));

            // Deletes by name, not by id.
            Post("AdminSide/DeleteMovies", "name", "J" + unique);
            Assert.DoesNotContain("J" + unique, Post("Artists/Search", "keyword", "J"));
        }

        [Fact]
        public void AdminPagesOpen()
        {
            // POST with an empty form.
            Assert.Contains("Admin menu", Post("AdminSide/AdminView"));
            foreach (var page in new[] { "MainView", "Add", "Delete", "Update", "ViewDashBoard", "RestoreDashBoard", "EnhanceDashBoard" })
                Send("AdminSide/" + page, null);
        }
    }
}
