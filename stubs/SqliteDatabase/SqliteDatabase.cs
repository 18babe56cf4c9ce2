// Stand-in for SQLiteUnityKit's SqliteDatabase: opens Application.persistentDataPath/<dbName> with
// Microsoft.Data.Sqlite. DataTable, DataRow and SqliteException are the game's own (QuestionDatabase.cs).
using System.IO;
using UnityEngine;

/// <summary>
/// SQLite データベース（persistentDataPath 上のファイル）
/// </summary>
public class SqliteDatabase
{
	private string connectionString;

	/// <summary>
	/// persistentDataPath/dbName を開く（無ければ作る）
	/// </summary>
	public SqliteDatabase(string dbName)
	{
		// Pooling off: every call opens and closes the file, so nothing stays open between calls.
		connectionString = new Microsoft.Data.Sqlite.SqliteConnectionStringBuilder {
			DataSource = Path.Combine(Application.persistentDataPath, dbName),
			Pooling = false
		}.ToString();
	}

	/// <summary>
	/// SELECT を実行し、結果を int / double / string / null の DataTable で返す。args は @p0, @p1 ... の値
	/// </summary>
	public DataTable ExecuteQuery(string query, params object[] args)
	{
		DataTable table = new DataTable();
		try {
			using (var connection = new Microsoft.Data.Sqlite.SqliteConnection(connectionString)) {
				connection.Open();
				using (var command = createCommand(connection, query, args))
				using (var reader = command.ExecuteReader()) {
					for (int i = 0; i < reader.FieldCount; i++) {
						table.Columns.Add(reader.GetName(i));
					}
					while (reader.Read()) {
						object[] values = new object[reader.FieldCount];
						for (int i = 0; i < reader.FieldCount; i++) {
							object value = reader.GetValue(i);
							// INTEGER comes as long, REAL as double, TEXT as string, NULL as DBNull.
							if (value is long) {
								values[i] = (int)(long)value;
							} else if (value is System.DBNull) {
								values[i] = null;
							} else {
								values[i] = value;
							}
						}
						table.AddRow(values);
					}
				}
			}
		} catch (Microsoft.Data.Sqlite.SqliteException ex) {
			throw new SqliteException(ex.Message);
		}
		return table;
	}

	/// <summary>
	/// テキスト内の全ての文を実行する。args は @p0, @p1 ... の値
	/// </summary>
	public void ExecuteNonQuery(string query, params object[] args)
	{
		try {
			using (var connection = new Microsoft.Data.Sqlite.SqliteConnection(connectionString)) {
				connection.Open();
				using (var command = createCommand(connection, query, args)) {
					command.ExecuteNonQuery();
				}
			}
		} catch (Microsoft.Data.Sqlite.SqliteException ex) {
			throw new SqliteException(ex.Message);
		}
	}

	private static Microsoft.Data.Sqlite.SqliteCommand createCommand(Microsoft.Data.Sqlite.SqliteConnection connection, string query, object[] args)
	{
		var command = connection.CreateCommand();
		command.CommandText = query;
		for (int i = 0; i < args.Length; i++) {
			command.Parameters.AddWithValue("@p" + i, args[i] ?? System.DBNull.Value);
		}
		return command;
	}
}
