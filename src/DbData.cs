/*
 * Reads and writes stage rows and the coin count in a SQLite file, with each call opening its own
 * connection in Query, running one statement and closing it again. Reads convert the first column
 * of the first row, so a missing row gives 0 for numbers and an empty string for text.
 */
using UnityEngine;
using System;

// *
// *  关卡与金币数据, on the device copy persistentDataPath/JNYX.db
// *  @param index 关卡 1 to 12; a stage that is not there reads as empty
// *
public class DbData {

	private static object Query(string sql, params object[] values) {
		DbAccess dbaccess = new DbAccess("URI=file:" + Application.persistentDataPath + "/JNYX.db");
		object value = dbaccess.ExecuteQuery(sql, values);
		dbaccess.CloseSqlConnection();
		return value;
	}

	public static string GetDbSceneName(int index) {
		return Convert.ToString(Query("SELECT name FROM scenes WHERE id = @p0", index));
	}

	public static int GetDbOwnScore(int index) {
		return Convert.ToInt32(Query("SELECT ownScore FROM scenes WHERE id = @p0", index));
	}

	public static string GetDbType(int index) {
		return Convert.ToString(Query("SELECT type FROM scenes WHERE id = @p0", index));
	}

	public static string GetDbHighGrade(int index) {
		return Convert.ToString(Query("SELECT highGrade FROM scenes WHERE id = @p0", index));
	}

	public static int GetDbHighScore(int index) {
		return Convert.ToInt32(Query("SELECT highScore FROM scenes WHERE id = @p0", index));
	}

	// *
	// *  @param grade 0 to 6, stored as F to S
	public static void SaveToDB(int index, int highScore, int ownScore, int grade) {
		string[] s = {"F","E","D","C","B","A","S"};
		// Values bind in order, so @p0 is the stage; a grade of 4 is stored as "B".
		Query("UPDATE scenes SET highScore = @p1, ownScore = @p2, highGrade = @p3 WHERE id = @p0", index, highScore, ownScore, s[grade]);
	}

	// *
	// *  @param type open, buy or lock
	public static void SetDbType(int index, string type) {
		Query("UPDATE scenes SET type = @p1 WHERE id = @p0", index, type);
	}

	public static int GetDbCoinNum() {
		// The statement has no WHERE clause, so the coins column of the first row is read.
		return Convert.ToInt32(Query("SELECT coins FROM billing"));
	}

	public static void ChangeCoinNum(int coins) {
		Query("UPDATE billing SET coins = @p0", coins);
	}
}
