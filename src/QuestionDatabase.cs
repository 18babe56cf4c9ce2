/*
 * An in-memory table: DataTable keeps an ordered list of column names and a list of DataRow
 * dictionaries keyed by those names. AddRow pairs each value with the column at the same index, so
 * Columns must be filled before any row is added. SqliteException carries only a message.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class DataRow : Dictionary<string, object>
{
    /// <summary>
    /// Gets or sets the field with the specified column.
    ///
    /// Will return null when the field does not exist.
    /// </summary>
    /// <value>The field.</value>
    /// <param name="column">Column.</param>
    public new object this [string column]
    {
        get
        {
            // Unlike the base Dictionary indexer, reading a missing column gives null instead of
            // throwing, and writing one adds the key.
            if (ContainsKey(column))
            {
                return base[column];
            }
            else
            {
                return null;
            }
        }
        set
        {
            if (ContainsKey(column))
            {
                base[column] = value;
            }
            else
            {
                Add(column, value);
            }
        }
    }
}

public class DataTable
{
    public DataTable()
    {
        Columns = new List<string>();
        Rows = new List<DataRow>();
    }

    public List<string> Columns
    {
        get;
        set;
    }

    public List<DataRow> Rows
    {
        get;
        set;
    }

    public DataRow this[int row]
    {
        get
        {
            return Rows[row];
        }
    }

    public void AddRow(object[] values)
    {
        // For example, three values against two columns throw here, before any row is built.
        if (values.Length != Columns.Count)
        {
            throw new IndexOutOfRangeException("The number of values in the row must match the number of column");
        }

        DataRow row = new DataRow();
        for (int column = 0; column < values.Length; column++)
        {
            row[Columns[column]] = values[column];
        }

        Rows.Add(row);
    }
}

public class SqliteException : Exception
{
    public SqliteException(string message) : base(message)
    {
    }
}
