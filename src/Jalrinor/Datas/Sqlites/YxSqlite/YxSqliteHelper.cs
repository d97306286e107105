using System;
using System.IO;
using UnityEngine;

namespace Jalrinor.Datas.Sqlites.YxSqlite
{
	public static class YxSqliteHelper
	{
		private static string sDataPath;

		/// <summary>
		/// The engine gives persistentDataPath on the main thread only, so a first call made there
		/// keeps it for the worker thread that opens the database later.
		/// </summary>
		public static string GetConnectionString(string dbName)
		{
			try {
				sDataPath = Application.persistentDataPath;
			} catch (Exception) {
			}
			Directory.CreateDirectory(sDataPath);
			return "Data Source=" + Path.Combine(sDataPath, dbName) + ";Version=3";
		}
	}
}
