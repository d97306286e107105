/*
 * Tests that run the built Start.exe under mono as a child process, each on a fresh temporary data
 * folder handed over through BOXING_DATA_PATH, and then inspect what the run left behind. The
 * child's standard output is searched for its scene-load lines. Its boxing.db is read directly
 * with Sqlite. Its PlayerPrefs are read in this process by pointing the same variable at the
 * folder and resetting the engine. The last test stays in-process and checks that a quit message
 * drops the open database connection.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Mono.Data.Sqlite;
using UnityEngine;
using Xunit;

// The start as the program runs it: Start.exe on a data folder of the test's own.
public class StartTests
{
	static string NewDataFolder()
	{
		// The "N" format gives 32 hex digits with no dashes, so every call yields a new, unused
		// folder.
		string path = Path.Combine(Path.GetTempPath(), "boxing-test-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(path);
		return path;
	}

	static string RunStart(string data, string limit)
	{
		// The limit string is appended unchanged as the single argument after the exe path, which
		// is taken from the test's own output directory.
		ProcessStartInfo info = new ProcessStartInfo("mono", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Start.exe") + " " + limit);
		info.UseShellExecute = false;
		info.RedirectStandardOutput = true;
		// Environment variables can only be set on the start info when UseShellExecute is false.
		info.EnvironmentVariables["BOXING_DATA_PATH"] = data;
		using(Process process = Process.Start(info))
		{
			// Output is read to the end before waiting, so a child that fills the pipe cannot
			// block forever on a buffer nobody drains.
			string output = process.StandardOutput.ReadToEnd();
			process.WaitForExit();
			// A nonzero exit fails the test here, so callers only ever see the output of a clean
			// run.
			Assert.Equal(0, process.ExitCode);
			return output;
		}
	}

	// Points this process's PlayerPrefs at the folder, as a start on it would read them.
	static void UsePrefsOf(string data)
	{
		Environment.SetEnvironmentVariable("BOXING_DATA_PATH", data);
		Engine.Reset();
	}

	static long Scalar(string data, string sql)
	{
		using(SqliteConnection connection = new SqliteConnection("Data Source=" + Path.Combine(data, "boxing.db")))
		{
			connection.Open();
			using(SqliteCommand command = new SqliteCommand(sql, connection))
			{
				// ExecuteScalar returns an object; converting it to long lets each caller compare
				// counts and values as numbers.
				return Convert.ToInt64(command.ExecuteScalar());
			}
		}
	}

	[Fact]
	public void FirstStartPreparesTheDatabaseAndOpensTheFightTutorial()
	{
		string data = NewDataFolder();
		string output = RunStart(data, "60");

		Assert.Contains("Scene loaded: BoxingLoading", output);
		Assert.Contains("Scene loaded: BoxingPlaying", output);
		Assert.DoesNotContain("Scene loaded: BoxingMainMenu", output);
		// The check is a lower bound, so it still holds if more boxers are seeded.
		Assert.True(Scalar(data, "select count(*) from Boxer") >= 41);
		Assert.Equal(2, Scalar(data, "select count(*) from Remaining where UID in ('Coins', 'Bucks')"));
		Assert.Equal(7, Scalar(data, "select count(*) from DailyBonus"));

		UsePrefsOf(data);
		Assert.Equal(5, BoxingPref.GetInstance().energyCurrent);
		Assert.Equal(3, BoxingPref.GetInstance().roundCount);
		Assert.True(BoxingPref.GetInstance().musicOn);
	}

	[Fact]
	public void LoadingRoutesByTheTutorialsAndWaitsOnceTheGameWasPlayed()
	{
		string data = NewDataFolder();
		UsePrefsOf(data);
		BoxingPref.GetInstance().tutorialPlaying = true;
		Assert.Contains("Scene loaded: BoxingBoxer", RunStart(data, "60"));

		UsePrefsOf(data);
		BoxingPref.GetInstance().tutorialProfile = true;
		string output = RunStart(data, "60");
		Assert.Contains("Scene loaded: BoxingMainMenu", output);
		Assert.DoesNotContain("Scene loaded: BoxingPlaying", output);

		UsePrefsOf(data);
		BoxingPref.GetInstance().playedOnce = true;
		// With playedOnce set, the main menu has not loaded within 4s but has loaded within 6s.
		Assert.DoesNotContain("Scene loaded: BoxingMainMenu", RunStart(data, "4s"));
		Assert.Contains("Scene loaded: BoxingMainMenu", RunStart(data, "6s"));
	}

	[Fact]
	public void SecondStartReusesTheDatabaseAndKeepsChanges()
	{
		string data = NewDataFolder();
		// The first run creates the database; the edits below must survive the second run, which
		// must not reseed the boxers.
		RunStart(data, "30");
		long boxers = Scalar(data, "select count(*) from Boxer");
		using(SqliteConnection connection = new SqliteConnection("Data Source=" + Path.Combine(data, "boxing.db")))
		{
			connection.Open();
			SqliteCommand command = new SqliteCommand("update Remaining set Count = @count where UID = @uid", connection);
			command.Parameters.AddWithValue("@count", 777);
			command.Parameters.AddWithValue("@uid", "Coins");
			command.ExecuteNonQuery();
		}
		UsePrefsOf(data);
		BoxingPref.GetInstance().roundCount = 7;

		RunStart(data, "30");

		Assert.Equal(777, Scalar(data, "select Count from Remaining where UID = 'Coins'"));
		Assert.Equal(boxers, Scalar(data, "select count(*) from Boxer"));
		UsePrefsOf(data);
		Assert.Equal(7, BoxingPref.GetInstance().roundCount);
	}

	[Fact]
	public void GlobalManagerCountsOpensAndPlayTime()
	{
		string data = NewDataFolder();
		RunStart(data, "61s");
		UsePrefsOf(data);
		// A 61s run records one open and 60 seconds of play; the shorter second run only raises
		// the open count.
		Assert.Equal(1, Jalrinor.Boxing.Achievements.BoxingAchievement.GetInstance().openTimes);
		Assert.Equal(60, Jalrinor.Boxing.Achievements.BoxingAchievement.GetInstance().totalGameSec);

		RunStart(data, "10");
		UsePrefsOf(data);
		Assert.Equal(2, Jalrinor.Boxing.Achievements.BoxingAchievement.GetInstance().openTimes);
		Assert.Equal(60, Jalrinor.Boxing.Achievements.BoxingAchievement.GetInstance().totalGameSec);
	}

	[Fact]
	public void AnOsQuitMessageClosesTheDatabase()
	{
		TestScene.NewData();
		// The connection field is private to the ORM base type, so it is read through reflection.
		FieldInfo connection = typeof(Jalrinor.Datas.Sqlites.Orm.SqliteOrmModel).GetField("connection", BindingFlags.NonPublic | BindingFlags.Instance);
		// A query opens the connection, so the NotNull check before the quit message is
		// meaningful.
		BoxingSqlite.GetInstance().SelectAll<Jalrinor.Excel.Json.DbInfo>();
		UnityHandler unityHandler = BoxingUnityHandler.GetInstance().gameObject.AddComponent<UnityHandler>();
		Engine.Step();
		Assert.NotNull(connection.GetValue(BoxingSqlite.GetInstance()));

		unityHandler.Send(UnityHandler.Message.Quit);

		Assert.Null(connection.GetValue(BoxingSqlite.GetInstance()));
	}
}
