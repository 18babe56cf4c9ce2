/*
 * Builds a debug editor for database tables, driven by a table-definition XML asset. Start parses
 * the XML into a TableDefinition component and creates one button per table. Clicking a table
 * button builds one input row per column. Finishing the edit of a primary-key field loads the
 * matching record through DbData.Instance.SelectByKeys. The update buttons send every field's text
 * to DbData.Instance.DataUpdate. The selected table's index is kept in selectedIndex, which every
 * later step uses. Scene objects are found again by Hierarchy path each time, so each button and
 * row is named after its table or column.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// MonoBehaviour for the editor screen; its public fields are expected to be assigned in the
/// Inspector.
/// </summary>
public class DbDataEditController : MonoBehaviour
{
    // ---------------------------------------------------------------------------------------------------

    /// <summary>テーブル一覧の Hierarchy パス</summary>
    private const string tableListPath = "Canvas/TableInfo/Table/TableList";

    /// <summary>コンテンツの Hierarchy パス</summary>
    private const string contentsPath = "Canvas/ColumnsInfo/ScrollView/Contents";

    // ---------------------------------------------------------------------------------------------------

    /// <summary>DB 定義 XML</summary>
    public TextAsset DbFile;

    /// <summary>テーブル選択ボタンのプレハブ</summary>
    public GameObject TableSelectButtonPrefab;

    /// <summary>整数カラムのプレハブ</summary>
    public GameObject IntegerColumnPrefab;

    /// <summary>テキストカラムのプレハブ</summary>
    public GameObject TextColumnPrefab;

    /// <summary>テキスト(複数行)カラムのプレハブ</summary>
    public GameObject MultiTextColumnPrefab;

    /// <summary>コンテンツエリアのオブジェクト</summary>
    public GameObject Contents;

    /// <summary>メッセージ表示用テキスト</summary>
    public Text Message;

    // ---------------------------------------------------------------------------------------------------

    /// <summary>選択状態のボタンのインデックス</summary>
    private int selectedIndex;

    /// <summary>テーブル定義</summary>
    private TableDefinition tableDefinition;

    /// <summary>カラムのオブジェクトのリスト</summary>
    private List<GameObject> columnObjList;

    // ---------------------------------------------------------------------------------------------------

    // Use this for initialization
    void Start()
    {
        // DbFile holds the XML text; LoadXml parses it into a DOM so TableDefinition can read it.
        var xmlDoc = new System.Xml.XmlDocument();
        xmlDoc.LoadXml(DbFile.text);

        // テーブル定義を取得
        tableDefinition = gameObject.AddComponent<TableDefinition>();
        // TableDefinition is a MonoBehaviour, so it is added as a component on this object, not
        // created with new. TableList is only filled after this call, so it must run before the
        // button loop.
        tableDefinition.LoadXml(xmlDoc);

        // テーブルの数だけボタンを生成
        int t = 0;
        // Reused for each table; after the loop it holds only the last button created.
        GameObject tableSelectButtonObj = null;
        foreach (TableDefinition.Table table in tableDefinition.TableList)
        {
            // The button index t follows TableList order, so each button's index can be used
            // directly with tableDefinition.TableList.
            tableSelectButtonObj = Instantiate(TableSelectButtonPrefab) as GameObject;
            // Sets the parent first, so the button exists under tableListPath before the path
            // lookup two lines below.
            tableSelectButtonObj.transform.SetParent(GameObject.Find(tableListPath).transform);
            // SetParent keeps the world scale by default, which changes the local scale under a
            // scaled canvas; this resets it to 1.
            tableSelectButtonObj.transform.localScale = new Vector3(1f, 1f, 1f);
            // The button is named after the table so that the path lookups here and in
            // OnClick_TableSelectButton can find it. If two tables share a name, their paths are
            // the same and the lookup cannot tell them apart.
            tableSelectButtonObj.name = table.Name;
            // Finds the button's label child through the newly assigned name and writes the table
            // name into it.
            GameObject.Find(tableListPath + "/" + table.Name + "/Text").GetComponent<Text>().text = table.Name;

            // リスナー登録
            int eventIndex = t;
            // The lambda captures eventIndex, a fresh copy made on each pass. Capturing t would
            // share one variable: with 3 tables, every button would report 3.
            tableSelectButtonObj.GetComponent<Button>().onClick.AddListener(() => OnClick_TableSelectButton(eventIndex));

            // Keeps t equal to the position of the next table in TableList.
            t++;
        }

        // 選択状態のボタンをなしに
        selectedIndex = -1;
    }

    /// <summary>
    /// テーブル選択ボタンをクリックしたときのコールバック
    /// </summary>
    /// <param name="index">インデックス</param>
    public void OnClick_TableSelectButton(int index)
    {
        // 選択されたボタンと違う場合だけ、動作
        if (!index.Equals(selectedIndex))
        {

            // ボタンの色を変える
            GameObject.Find(tableListPath + "/" + tableDefinition.TableList[index].Name).GetComponent<Image>().color
                = new Color((float)255 / 255, (float)255 / 255, (float)192 / 255);

            // 選択状態のボタンの色を元に戻す
            if (0 <= selectedIndex)
            {
                // Restores the old button to the unselected tint of (192,192,255)/255. This must
                // run before selectedIndex is overwritten, because it uses the previous value; -1
                // means nothing was selected yet.
                GameObject.Find(tableListPath + "/" + tableDefinition.TableList[selectedIndex].Name).GetComponent<Image>().color
                    = new Color((float)192 / 255, (float)192 / 255, (float)255 / 255);
            }

            // カラム情報をクリア
            if (columnObjList != null)
            {
                // Clears the rows of the previously shown table before building the new ones.
                foreach (var oldColumnObj in columnObjList)
                {
                    // Destroy only takes effect after the current frame, and the new rows built
                    // just below may reuse the same column names. Renaming the old objects first
                    // keeps the path lookups from finding the dying rows.
                    oldColumnObj.name = "destroyObj";
                    Destroy(oldColumnObj);
                }
            }
            // A fresh list holds only the rows of the table now shown, so the next selection can
            // remove exactly those.
            columnObjList = new List<GameObject>();


            // カラムの数だけ表示
            GameObject columnObj;
            // Built per column and reused for the Title, Value/Text and Value lookups.
            string contentsColumnPath;
            foreach (TableDefinition.Column column in tableDefinition.TableList[index].ColumnList)
            {
                // A primary-key column always gets the numeric row prefab, whatever its declared
                // type. Other columns choose a prefab by DataType.
                switch (column.PrimaryKey ? TableDefinition.ColumnType.intValue : column.DataType)
                {
                    case TableDefinition.ColumnType.intValue:
                    // Real columns share the integer prefab.
                    case TableDefinition.ColumnType.realValue:
                        columnObj = Instantiate(IntegerColumnPrefab) as GameObject;
                        break;
                    case TableDefinition.ColumnType.textValue:
                        columnObj = Instantiate(TextColumnPrefab) as GameObject;
                        break;
                    case TableDefinition.ColumnType.multiTextValue:
                        columnObj = Instantiate(MultiTextColumnPrefab) as GameObject;
                        break;
                    default:
                        // Any other type value falls back to the integer prefab, the same default
                        // TableDefinition uses for unknown types.
                        columnObj = Instantiate(IntegerColumnPrefab) as GameObject;
                        break;
                }
                // Rows are parented under Contents; the lookups below assume Contents is the
                // object at contentsPath.
                columnObj.transform.SetParent(Contents.transform);
                columnObj.transform.localScale = new Vector3(1f, 1f, 1f);
                // The row is named after the column so it can be found at contentsPath/columnName
                // here, in OnEndEdit_PrimaryKey and in dataUpdate.
                columnObj.name = column.Name;
                contentsColumnPath = contentsPath + "/" + columnObj.name;
                // The title shows the column caption, which is the inner text of the column
                // element in the XML.
                GameObject.Find(contentsColumnPath + "/Title").GetComponent<Text>().text = column.Caption;
                // Starts every value empty; the field is filled once all key values are entered.
                GameObject.Find(contentsColumnPath + "/Value/Text").GetComponent<Text>().text = string.Empty;

                // 主キーの場合は、単体選択用のリスナー追加
                if (column.PrimaryKey)
                {
                    // Only key fields get this listener, so finishing an edit on any key field
                    // attempts a record lookup.
                    GameObject.Find(contentsColumnPath + "/Value").GetComponent<InputField>().onEndEdit.AddListener(OnEndEdit_PrimaryKey);
                }

                // Tracked so the next table selection can destroy this row.
                columnObjList.Add(columnObj);
            }


            // Updated only after the new rows exist. Clicking the same button again skips all of
            // this and only clears the message.
            selectedIndex = index;
        }

        // メッセージを消去
        Message.text = string.Empty;
    }

    /// <summary>
    /// 主キーの入力欄編集完了時のコールバック
    /// </summary>
    /// <param name="value">入力値</param>
    public void OnEndEdit_PrimaryKey(string value)
    {
        // すべての主キーカラムが入力されたか、チェック
        bool allPkInputFlg = true;

        // 選択されたテーブル定義を取得
        TableDefinition.Table selectedTable = tableDefinition.TableList[selectedIndex];

        // 入力された主キーを取得
        var pkValueDic = new Dictionary<string, string>();
        // Walks the columns in definition order and collects each key column's non-empty text,
        // keyed by column name.
        for (int i = 0; i < selectedTable.ColumnList.Count; i++)
        {
            if (selectedTable.ColumnList[i].PrimaryKey)
            {
                // A row not found at this path counts as an unfilled key.
                GameObject inputFieldObj = GameObject.Find(contentsPath + "/" + selectedTable.ColumnList[i].Name + "/Value");
                if (inputFieldObj != null && !string.IsNullOrEmpty(inputFieldObj.GetComponent<InputField>().text))
                {
                    // Column names are used as dictionary keys, so two columns with the same name
                    // would make Add throw.
                    pkValueDic.Add(selectedTable.ColumnList[i].Name, inputFieldObj.GetComponent<InputField>().text);
                }
                else
                {
                    // A single empty or missing key field blocks the lookup. For example, with
                    // keys id and no, filling only id does nothing yet.
                    allPkInputFlg = false;
                }
            }
        }


        // すべての入力欄が入力されている場合のみ、動作
        if (allPkInputFlg)
        {
            // 指定されたキーに一致するレコードを1件取得
            Dictionary<string, object> record = DbData.Instance.SelectByKeys(selectedTable.Name, selectedTable.ColumnList, pkValueDic);

            // 取得した値を表示
            foreach (TableDefinition.Column column in selectedTable.ColumnList)
            {
                // The record is indexed by column name, so every column in the definition is
                // expected as a key in the returned dictionary.
                GameObject inputFieldObj = GameObject.Find(contentsPath + "/" + column.Name + "/Value");

                // データが空の場合、空文字を設定
                if (column.Nullable && record[column.Name] == null)
                {
                    // Only a nullable column with a null value is shown as an empty field; a null
                    // in a non-nullable column goes on to the switch below.
                    inputFieldObj.GetComponent<InputField>().text = string.Empty;
                }
                else
                {
                    // Numeric values are turned into text with ToString. Text columns are expected
                    // to hold string values, since they are cast directly to string.
                    switch (column.DataType)
                    {
                        case TableDefinition.ColumnType.intValue:
                        case TableDefinition.ColumnType.realValue:
                            inputFieldObj.GetComponent<InputField>().text = record[column.Name].ToString();
                            break;
                        default:
                            inputFieldObj.GetComponent<InputField>().text = (string)record[column.Name];
                            break;
                    }
                }
            }
        }

        // メッセージを消去
        Message.text = string.Empty;
    }

    /// <summary>
    /// 更新ボタンのコールバック
    /// </summary>
    public void OnClick_UpdateButton()
    {
        // Writes the data first, then reports success; no outcome from DataUpdate is checked.
        dataUpdate(); // データ更新

        // メッセージ表示
        Message.text = "更新しました。";
    }

    /// <summary>
    /// 更新 + もどる ボタンのコールバック
    /// </summary>
    public void OnClick_UpdateBackButton()
    {
        // Saves before leaving the scene, so the edits are written even though no message is
        // shown.
        dataUpdate(); // データ更新

        SceneUtil.SceneChange("S99_Debug"); // 画面遷移
    }

    /// <summary>
    /// もどるボタンのコールバック
    /// </summary>
    public void OnClick_BackButton()
    {
        // Leaves the scene without saving.
        SceneUtil.SceneChange("S99_Debug"); // 画面遷移
    }

    /// <summary>
    /// データの更新を行う
    /// </summary>
    private void dataUpdate()
    {
        // 選択されたテーブル定義を取得
        TableDefinition.Table selectedTable = tableDefinition.TableList[selectedIndex];

        // 選択されたテーブルから、カラム取得
        var valueDic = new Dictionary<string, string>();
        // Needs a selected table, because selectedIndex indexes TableList. Every column's current
        // text is sent, including key fields and empty strings, as raw text together with the
        // column definitions.
        for (int i = 0; i < selectedTable.ColumnList.Count; i++)
        {
            // Assumes each column row exists at its path, which holds only for the table that was
            // last built.
            string value = GameObject.Find(contentsPath + "/" + selectedTable.ColumnList[i].Name + "/Value").GetComponent<InputField>().text;
            valueDic.Add(selectedTable.ColumnList[i].Name, value);
        }

        // テーブルを更新
        DbData.Instance.DataUpdate(selectedTable.Name, selectedTable.ColumnList, valueDic);
    }
}
