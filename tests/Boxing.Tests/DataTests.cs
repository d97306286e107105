/*
 * Runs the game's SQLite ORM model and its preferences against an empty data folder. The
 * constructor runs once for each fact under xUnit, so every fact gets a new folder. It points
 * BOXING_DATA_PATH at that folder and resets the engine before any Database or BoxingPref is
 * touched. Each fact therefore starts from the generator's seed rows and unset preferences. The
 * facts cover upsert order, Player rows written from a Boxer, the upgrade on reopen, and how
 * preferences are stored through PlayerPrefs.
 */
using System;
using System.IO;
using System.Linq;
using Jalrinor.Datas.Sqlites.Orm;
using Jalrinor.Excel.Json;
using UnityEngine;
using Xunit;

// The database (the game's ORM over its generator) and the preferences, each on a data folder of the test's own.
public class DataTests
{
	// boxing.db as BoxingSqlite makes it, with the game's own tables and seed rows.
	class Database : SqliteOrmModel
	{
		protected override string GetDbName()
		{
			return BoxingSqlite.DB_NAME;
		}

		protected override Generator NewGenerator()
		{
			return new BoxingGenerator();
		}
	}

	public DataTests()
	{
		// The GUID in N format gives every instance a distinct folder name under the system temp
		// path, so facts never see each other's boxing.db or preferences.
		string path = Path.Combine(Path.GetTempPath(), "boxing-test-" + Guid.NewGuid().ToString("N"));
		Environment.SetEnvironmentVariable("BOXING_DATA_PATH", path);
		Engine.Reset();
	}

	[Fact]
	public void InsertOrUpdateInsertsThenUpdatesAndRowsKeepStoredOrder()
	{
		Database db = new Database();
		db.InsertOrUpdate(new Remaining { UID = "Zeta", Count = 1 });
		db.InsertOrUpdate(new Remaining { UID = "Alpha", Count = 2 });
		db.InsertOrUpdate(new Remaining { UID = "Zeta", Count = 5 });

		string[] order = db.SelectAll<Remaining>().Select((row) => row.UID + "=" + row.Count).ToArray();
		// Coins and Bucks are seed rows and stay first. The second Zeta write updates in place, so
		// Zeta keeps its slot ahead of Alpha with Count 5 and no third row appears.
		Assert.Equal(new[] { "Coins=1000", "Bucks=10", "Zeta=5", "Alpha=2" }, order);
	}

	[Fact]
	public void PlayerRowsKeepTheFieldsTheyInheritFromBoxer()
	{
		Database db = new Database();
		Boxer boxer = db.SelectAll<Boxer>()[10];
		boxer.UID = "Player";
		boxer.Power = 77f;
		boxer.Locked = true;

		// The generic argument picks the Player table for a Boxer value. The checks below show
		// Name, Power, Locked and Gloves carried over.
		db.InsertOrUpdate<Player>(boxer);

		Player player = db.SelectAll<Player>().Single((row) => row.UID == "Player");
		Assert.Equal(boxer.Name, player.Name);
		Assert.Equal(77f, player.Power);
		Assert.True(player.Locked);
		Assert.Equal(boxer.Gloves, player.Gloves);
	}

	[Fact]
	public void NewerDataRewritesOnlyTheUpgradeColumns()
	{
		Database db = new Database();
		Achievements seed = db.SelectAll<Achievements>()[0];
		Achievements stored = db.SelectAll<Achievements>()[0];
		stored.Name = "Old name";
		stored.nReward = 1;
		db.Update(stored);
		// With the stored version set to 0, the reopened Database restores Name to the seed value,
		// keeps the edited nReward of 1 and writes version 1.
		db.Update(new DbInfo { key = "version", value = "0" });
		db.CloseConnection();

		Database reopened = new Database();

		Achievements row = reopened.SelectAll<Achievements>()[0];
		Assert.Equal(seed.Name, row.Name);
		Assert.Equal(1, row.nReward);
		Assert.Equal("1", reopened.SelectAll<DbInfo>().Single().value);
	}

	[Fact]
	public void PreferencesDefaultWhenUnsetAndStoreBoolsAsIntsAndLongsAsText()
	{
		BoxingPref pref = BoxingPref.GetInstance();
		Assert.Equal(60f, pref.roundTime);
		Assert.True(pref.skillLocked);
		Assert.Equal(0L, pref.gymTime);

		pref.musicOn = false;
		pref.gymTime = 1234567890123L;

		// PlayerPrefs holds only ints, floats and strings, so musicOn is an int under
		// pref_bool_music, with 0 for false. The default of 1 here would show if nothing had been
		// written. gymTime is past the int range and is kept as its decimal text.
		Assert.Equal(0, PlayerPrefs.GetInt("pref_bool_music", 1));
		Assert.Equal("1234567890123", PlayerPrefs.GetString("gymTime"));
		Assert.False(pref.musicOn);
		Assert.Equal(1234567890123L, pref.gymTime);
	}
}
