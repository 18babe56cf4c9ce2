/*
 * Builds SQL text for single-row reads and updates against a SQLite database file. The table's
 * column definitions decide which columns are keys, how each value is quoted and how values read
 * back are cast. SelectByKeys and Update both take their WHERE clause from getCondition, which
 * joins every primary-key column with AND, in list order. Each call creates its own SqliteDatabase
 * from the given file name, and nothing is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// データベース共通処理クラス
/// </summary>
public static class DbUtil
{
    /// <summary>
    /// キー指定での１件取得
    /// </summary>
    /// <param name="dbFileName">データベースファイル名</param>
    /// <param name="tableName">テーブル名</param>
    /// <param name="columnList">カラムリスト</param>
    /// <param name="keys">キー</param>
    /// <returns>取得データ</returns>
    public static Dictionary<string, System.Object> SelectByKeys(
        string dbFileName
        , string tableName
        , List<TableDefinition.Column> columnList
        , Dictionary<string, string> keys )
    {
        // Stays empty when no row matches, so callers get an empty dictionary, not null.
        var data = new Dictionary<string, System.Object>();

        try {
            SqliteDatabase db = new SqliteDatabase(dbFileName);

            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT * FROM ").Append(tableName);
            sql.Append(getCondition(columnList, keys));

            DataTable dt = db.ExecuteQuery(sql.ToString());
            // Only the first returned row is read; any further rows matching the keys are ignored.
            if(dt.Rows.Count != 0) {
                foreach (TableDefinition.Column column in columnList) {
                    // A nullable column whose cell is null is stored as a null value under its
                    // name.
                    if(column.Nullable && dt.Rows[0][column.Name] == null) {
                        data.Add(column.Name, null);
                    } else {
                        // Columns whose DataType matches no case below are left out of the result
                        // entirely.
                        switch (column.DataType) {
                            case TableDefinition.ColumnType.intValue:
                                data.Add(column.Name, (Int32)dt.Rows[0][column.Name]);
                                break;
                            case TableDefinition.ColumnType.realValue:
                                data.Add(column.Name, (Double)dt.Rows[0][column.Name]);
                                break;
                            case TableDefinition.ColumnType.textValue:
                            case TableDefinition.ColumnType.multiTextValue:
                                data.Add(column.Name, (string)dt.Rows[0][column.Name]);
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
        }catch(Exception ex) {
            throw ex;
        }
        return data;
    }

    /// <summary>
    /// 更新処理
    /// </summary>
    /// <param name="dbFileName">データベースファイル名</param>
    /// <param name="tableName">テーブル名</param>
    /// <param name="columnList">カラムリスト</param>
    /// <param name="data">データ</param>
    public static void Update(
        string dbFileName
        , string tableName
        , List<TableDefinition.Column> columnList
        , Dictionary<string, string> data)
    {
        StringBuilder sql = new StringBuilder();

        sql.Append("UPDATE ").Append(tableName).Append(" SET ");

        // isFirst puts a comma before every non-key column except the first, so columns A and B
        // give "A=1,B=2".
        Boolean isFirst = true;
        foreach (TableDefinition.Column column in columnList) {
            if(!column.PrimaryKey) {
                if(isFirst) {
                    isFirst = false;
                } else {
                    sql.Append(",");
                }

                // For a nullable column, a null or empty string becomes SQL NULL. The data
                // dictionary must hold every column name, keys included, or the indexer throws
                // KeyNotFoundException.
                if(column.Nullable &&string.IsNullOrEmpty(data[column.Name])) {
                    sql.Append(column.Name).Append("=NULL");
                } else {
                    switch (column.DataType) {
                        case TableDefinition.ColumnType.textValue:
                        case TableDefinition.ColumnType.multiTextValue:
                            // Text is wrapped in single quotes with each embedded quote doubled,
                            // so it's becomes 'it''s'.
                            sql.Append(column.Name).Append("='").Append(data[column.Name].Replace("'", "''")).Append("'");
                            break;
                        default:
                            // Values of other types are appended exactly as given, without quotes.
                            sql.Append(column.Name).Append("=").Append(data[column.Name]);
                            break;
                    }
                }
            }
        }

        // Key values come from the same data dictionary, so key columns are matched on and never
        // set.
        sql.Append(getCondition(columnList, data));

        SqliteDatabase db = new SqliteDatabase(dbFileName);
        db.ExecuteNonQuery(sql.ToString());
    }

    /// <summary>
    /// 条件句取得
    /// </summary>
    /// <param name="columnList">カラムリスト</param>
    /// <param name="keys">キー</param>
    /// <returns>条件句文字列</returns>
    private static string getCondition(List<TableDefinition.Column> columnList
        , Dictionary<string, string> keys)
    {
        StringBuilder condition = new StringBuilder();
        Boolean isFirst = true;
        foreach (TableDefinition.Column column in columnList) {
            // When no column is a primary key, the method returns an empty string and no WHERE
            // clause is added.
            if (column.PrimaryKey) {
                if(isFirst) {
                    condition.Append(" WHERE ").Append(column.Name).Append("=");
                    isFirst = false;
                } else {
                    condition.Append(" AND ").Append(column.Name).Append("=");
                }

                switch (column.DataType) {
                    case TableDefinition.ColumnType.textValue:
                    case TableDefinition.ColumnType.multiTextValue:
                        // A null text key appends nothing between the quotes, giving ''. For keys
                        // A=1 (int) and B=x (text), the result is " WHERE A=1 AND B='x'".
                        condition.Append("'").Append(keys[column.Name] == null ? null : keys[column.Name].Replace("'", "''")).Append("'");
                        break;
                    default:
                        condition.Append(keys[column.Name]);
                        break;
                }
            }
        }
        return condition.ToString();
    }
}
