using Mono.Data.Sqlite;

// *
// *  数据库连接
// *
public class DbAccess {

	private SqliteConnection gConnection;

	// *
	// *  @param connectionString "URI=file:" + 数据库路径
	public DbAccess(string connectionString) {
		gConnection = new SqliteConnection(connectionString);
		gConnection.Open();
	}

	// *
	// *  执行SQL, values bound to @p0, @p1, ...
	// *  @return the first column of the first row, or null
	public object ExecuteQuery(string sqlQuery, params object[] values) {
		using(SqliteCommand command = gConnection.CreateCommand()) {
			command.CommandText = sqlQuery;
			for(int i = 0; i < values.Length; i ++) {
				command.Parameters.AddWithValue("@p" + i, values[i]);
			}
			return command.ExecuteScalar();
		}
	}

	public void CloseSqlConnection() {
		gConnection.Close();
	}
}
