/*
 * Parses a table-definition XML document into a list of Table objects, each holding its Column
 * definitions, plus an array of table names in the same order. Each Table comes from a child of
 * the first Tables element. Each Column comes from a child of a table element, with its name, type
 * and the optional pk, nullable and multi attributes, and its caption taken from the element text.
 * The name array is filled only at the end of LoadXml.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

public class TableDefinition : MonoBehaviour
{
    /// <summary>テーブル一覧</summary>
    public List<Table> TableList { get; set; }

    /// <summary>テーブル名一覧</summary>
    public String[] TableNames { get; set; }

    // ----------------------------------------------------------------------------------------------------

    // 各タグ
    private static Dictionary<String, int> tags;

    // ----------------------------------------------------------------------------------------------------

    public TableDefinition()
    {
        // Starts with an empty list, so TableList is never null before LoadXml runs.
        TableList = new List<Table>();
    }

    /// <summary>
    /// カラムの型
    /// </summary>
    public enum ColumnType
    {
        /// <summary>
        /// Numbered from 1.
        /// </summary>
        intValue = 1, realValue = 2, textValue = 3, multiTextValue = 4
    }

    // ----------------------------------------------------------------------------------------------------

    /// <summary>
    /// 定義XMLパーサー
    /// </summary>
    public void LoadXml(XmlDocument xmlDoc)
    {
        // Replaces any earlier list, so calling this twice does not duplicate tables.
        TableList = new List<Table>();

        // Uses the first Tables element found anywhere in the document; the document must contain
        // one.
        XmlElement tablesEle = (XmlElement)xmlDoc.GetElementsByTagName("Tables")[0];
        // Each child node is cast to XmlElement, so table children are expected to be elements
        // only.
        foreach (XmlElement tableEle in tablesEle.ChildNodes)
        {
            var table = new Table();
            // The name attribute is required on each table element.
            table.Name = tableEle.Attributes["name"].Value;
            foreach (XmlElement columnEle in tableEle.ChildNodes)
            {
                Column column = new Column();
                column.Name = columnEle.Attributes["name"].Value;
                // The caption is the element's full inner text.
                column.Caption = columnEle.InnerText;
                // The flag is set only when the value is exactly "yes"; the comparison is
                // case-sensitive, so "Yes" or a missing attribute gives false.
                if (columnEle.Attributes["pk"] != null && "yes".Equals(columnEle.Attributes["pk"].Value))
                {
                    column.PrimaryKey = true;
                }
                else
                {
                    column.PrimaryKey = false;
                }
                // Same exact-"yes" rule as for pk.
                if (columnEle.Attributes["nullable"] != null && "yes".Equals(columnEle.Attributes["nullable"].Value))
                {
                    column.Nullable = true;
                }
                else
                {
                    column.Nullable = false;
                }
                // The type attribute is required. A value of "int", "real" or "text" selects the
                // type, and any other value falls back to intValue.
                switch (columnEle.Attributes["type"].Value)
                {
                    case "int":
                        column.DataType = ColumnType.intValue;
                        break;
                    case "real":
                        column.DataType = ColumnType.realValue;
                        break;
                    case "text":
                        // Only text columns read multi. For example, type="text" with multi="yes"
                        // gives multiTextValue, but multi="Yes" gives textValue.
                        if (columnEle.Attributes["multi"] != null && "yes".Equals(columnEle.Attributes["multi"].Value))
                        {
                            column.DataType = ColumnType.multiTextValue;
                        }
                        else
                        {
                            column.DataType = ColumnType.textValue;
                        }
                        break;
                    default:
                        column.DataType = ColumnType.intValue;
                        break;
                }
                table.ColumnList.Add(column);
            }
            TableList.Add(table);
        }

        // テーブル名一覧作成
        TableNames = new String[TableList.Count];
        // TableNames[i] always matches TableList[i].Name.
        for (int i = 0; i < TableList.Count; i++)
        {
            TableNames[i] = TableList[i].Name;
        }
    }

    // ----------------------------------------------------------------------------------------------------

    /// <summary>
    /// テーブルクラス
    /// </summary>
    public class Table
    {
        /// <summary>
        /// テーブル名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// カラムリスト
        /// </summary>
        public List<Column> ColumnList { get; set; }

        public Table()
        {
            // Starts with an empty column list, so the parser can add to it directly.
            ColumnList = new List<Column>();
        }
    }

    // ----------------------------------------------------------------------------------------------------

    /// <summary>
    /// カラムクラス
    /// </summary>
    public class Column
    {
        public string Name { get; set; }

        /// <summary>
        /// Shown as the row title in the edit screen.
        /// </summary>
        public string Caption { get; set; }

        public ColumnType DataType { get; set; }

        /// <summary>
        /// Key columns are shown with the numeric row and used to look up a single record.
        /// </summary>
        public bool PrimaryKey { get; set; }

        /// <summary>
        /// When true, a null stored value is shown as an empty field.
        /// </summary>
        public bool Nullable { get; set; }
    }
}
