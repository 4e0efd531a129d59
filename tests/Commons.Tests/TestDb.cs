/*
 * Gives each test area its own MariaDB database. Base takes the server connection string from
 * COMMONS_TEST_DB or falls back to a local default. Create drops and recreates commons_<area> in
 * utf8mb4 and returns Base pointed at it. The assembly attribute turns off xUnit's parallel runs,
 * because the tests share CommonsCF's static state and the same server.
 */
using System;
using System.Text.RegularExpressions;
using MySql.Data.MySqlClient;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Commons.Tests
{
    /// <summary>The MariaDB that .ci/run starts; the connection string comes from COMMONS_TEST_DB.</summary>
    public static class TestDb
    {
        public static string Base
        {
            get { return Environment.GetEnvironmentVariable("COMMONS_TEST_DB") ?? "Server=127.0.0.1;Port=3306;Database=commons_test;Uid=commons;Pwd=commons;"; }
        }

        /// <summary>Drops and creates the database commons_&lt;area&gt; and returns its connection string.</summary>
        public static string Create(string area)
        {
            string name = "commons_" + area.ToLowerInvariant();
            // Database is removed from the string first, so the connection can open before the
            // target database exists.
            using (var cn = new MySqlConnection(Regex.Replace(Base, "Database=[^;]*;?", "", RegexOptions.IgnoreCase)))
            {
                cn.Open();
                new MySqlCommand("DROP DATABASE IF EXISTS `" + name + "`; CREATE DATABASE `" + name + "` CHARACTER SET utf8mb4;", cn).ExecuteNonQuery();
            }
            return Regex.Replace(Base, "Database=[^;]*", "Database=" + name, RegexOptions.IgnoreCase);
        }
    }
}
