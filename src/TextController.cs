using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;

public class TextController : MonoBehaviour
{
    /// <summary>
    /// 文字が出てくる間隔
    /// </summary>
    [Range(0, 0.3f)]
    [SerializeField]
    private float intervalForCharacterDisplay = 0.05f;
    
    /// <summary>
    /// もし複数枚の絵を使いたい時に差し替え用として使用
    /// </summary>
    public List<string> picturePathList = new List<string>();

    /// <summary>
    /// 表示する文情報
    /// </summary>
    private List<string> scenarios = new List<string>();

    /// <summary>
    /// 現在表示している文字
    /// </summary>
    private string currentText = string.Empty;

    /// <summary>
    /// 最後に文章を更新した時の表示文字数
    /// </summary>
    private int lastUpdateCharacter = -1;

    /// <summary>
    /// 一行ずつゲームのメッセージを表示するためのテキスト コンポーネント
    /// </summary>
    [SerializeField]
    private Text mainContentsText;

    /// <summary>
    /// text表示を開始してから表示完了までの時間
    /// </summary>
    private float timeUntilDisplay;

    /// <summary>
    /// text表示を開始した時間（現在のシーンを開始して経過した時間）
    /// </summary>
    private float timeElapsed;

    /// <summary>
    /// プログラム内部で把握する用の行数
    /// </summary>
    private int currentLine;

    /// <summary>
    /// シェナリオがセットされたかのフラグ
    /// </summary>
    private bool setScrnarioFlg;

    /// <summary>
    /// 現在シナリオ表示が何行目路化のフラグ(内部処理最適)
    /// </summary>
    private int currentScenarioCount;

    /// <summary>
    /// Nextボタンを押下したかのフラグ
    /// </summary>
    private bool isClickNextButton;

    [Multiline(3)]
    public Image EventImage;

    public Image EventBackImage;

    public Button NextScenarioButton;

    public GameObject MemberImageObj;
    public GameObject ImageObj;
    /// <summary>
    /// 現在表示し終えているか
    /// </summary>
    public bool IsCompleteDisplayText
    {
        // Zeroing timeUntilDisplay makes this true on the next frame.
        get { return Time.time > timeElapsed + timeUntilDisplay; }
    }

    /// <summary>
    /// すべてのテキストを表示し終えているか。最終行の文章を表示中はfalse
    /// </summary>
    public bool IsCompleteDisplayAllTexts
    {
        // currentScenarioCount rises with each SetNextLine call, so this holds once the last line
        // is fully typed.
        get
        {
            // 一つの文章を表示し終えていて、現在の行数が最大の場合のみ、
            // すべての文章を表示し終えている。
            return IsCompleteDisplayText && currentScenarioCount == scenarios.Count;
        }
    }

    /// <summary>
    /// プログラム内部での行数
    /// </summary>
    public int CurrentLine { get { return currentLine; } }

    /// <summary>
    /// 登録されたシナリオ情報の数
    /// </summary>
    public int ScenarioCount { get { return scenarios.Count; } }

    /// <summary>
    /// The first line is taken at once; an empty list throws in SetNextLine, which indexes
    /// scenarios at currentLine.
    /// </summary>
    public void SetScenarios(List<string> scenarios)
    {
        this.scenarios = scenarios;
        SetNextLine();
        setScrnarioFlg = true;
    }

    public void SetPicturePathList(List<string> picturePathList)
    {
        this.picturePathList = picturePathList;
    }

    private void Update()
    {
        if (setScrnarioFlg)
        {
            
            // Each frame takes exactly one branch, so a single click either finishes the line or
            // advances it, never both.
            if (IsCompleteDisplayText)
            {
                if (NextScenarioButton == null)
                {
                    if (currentLine < scenarios.Count && Input.GetMouseButtonDown(0))
                    {

                        SetNextLine();
                    }
                }
                else
                {
                    if (currentLine < scenarios.Count && isClickNextButton)
                    {

                        SetNextLine();
                        isClickNextButton = false;
                    }
                }
            }
            else
            {
                if (NextScenarioButton == null)
                {
                    // マウスの左クリック
                    if (Input.GetMouseButtonDown(0))
                    {
                        // With the duration at zero, the ratio below divides a positive elapsed
                        // time by zero, and Clamp01 caps the resulting infinity at 1, so the whole
                        // line shows.
                        timeUntilDisplay = 0;
                    }
                }
                else
                {
                    if (isClickNextButton)
                    {
                        timeUntilDisplay = 0;
                        isClickNextButton = false;
                    }
                }
            }

            // 文章の表示
            var displayCharacterCount = (Time.time - timeElapsed) != 0f
                ? (int)(Mathf.Clamp01((Time.time - timeElapsed) / timeUntilDisplay) * currentText.Length)
                : 0;
            // The count above is the elapsed share of timeUntilDisplay times the length. At 0.05 s
            // per character, a 20-character line takes 1 s, and 0.5 s in shows 10 characters. The
            // Text is rewritten only when the count changes; the -1 reset per line forces the
            // first write.
            if (displayCharacterCount != lastUpdateCharacter)
            {

                mainContentsText.text = getRepairText(currentText.Substring(0, displayCharacterCount));
                lastUpdateCharacter = displayCharacterCount;
            }
        }
    }

    public void OnClick_NextScenarioButton()
    {

        // Only records the press; Update consumes it later, and only when NextScenarioButton is
        // assigned.
        isClickNextButton = true;
    }

    private void SetNextLine()
    {
        // currentLine is read and then incremented, so currentLine - 1 below is the line just
        // taken and picturePathList runs in step with scenarios.
        currentText = scenarios[currentLine];

        // 表示完了までの時間を文章から計算
        timeUntilDisplay = currentText.Length * intervalForCharacterDisplay;

        // 文章の表示を開始した時間 = 現在の時間
        timeElapsed = Time.time;

        currentLine++;

        lastUpdateCharacter = -1;

        currentScenarioCount++;

        #region 表示入れ替え処理
        // An empty picture list leaves the images untouched; a non-empty one is indexed for every
        // line reached.
        if (0 < picturePathList.Count)
        {
            if (picturePathList[currentLine - 1] != null)
            {
                // The first character picks the branch. A leading i loads from the member folder
                // into the MemberImage child of MemberImageObj, and anything else loads from
                // Sprites into ImageObj. The full path, including that character, is appended to
                // the folder, and an empty string throws here.
                string head = picturePathList[currentLine - 1].Substring(0, 1);
                string dirPath = string.Empty;
                switch (head)
                {
                    case "i":
                        // メンバー画像
                        dirPath = "Sprites/Common/Member/";
                        if (MemberImageObj != null)
                        {
                            if (!MemberImageObj.activeInHierarchy)
                            {
                                MemberImageObj.SetActive(true);
                            }
                            if(ImageObj != null && isActiveAndEnabled)
                            {
                                ImageObj.SetActive(false);
                            }
                            EventImage = MemberImageObj.transform.FindChild("MemberImage").GetComponent<Image>();
                        }
                        else
                        {
                            if (EventBackImage != null && !EventBackImage.isActiveAndEnabled)
                            {
                                EventBackImage.enabled = true;
                            }
                        }
                        break;
                    default:
                        // 立ち絵画像
                        dirPath = "Sprites/";
                        if (ImageObj != null)
                        {
                            if (!ImageObj.activeInHierarchy)
                            {
                                ImageObj.SetActive(true);
                            }
                            if (MemberImageObj != null && isActiveAndEnabled)
                            {
                                MemberImageObj.SetActive(false);
                            }
                            EventImage = ImageObj.GetComponent<Image>();
                        }
                        else
                        {
                            if (EventBackImage != null && EventBackImage.isActiveAndEnabled)
                            {
                                EventBackImage.enabled = false;
                            }
                        }
                        break;
                }
                if (!EventImage.isActiveAndEnabled) EventImage.enabled = true;
                // Resources.Load returns null when no sprite exists at that path, leaving the
                // image blank.
                EventImage.sprite = Resources.Load<Sprite>(dirPath + picturePathList[currentLine - 1]);

            }
            else
            {
                // A null entry hides the picture and the back image for this line.
                if (EventImage.isActiveAndEnabled) EventImage.enabled = false;
                if (EventBackImage != null)
                {
                    if (EventBackImage.isActiveAndEnabled) EventBackImage.enabled = false;
                }
            }
        }
        #endregion

    }

    /// <summary>
    /// Repairs a typed prefix that may end inside a color tag. Partial opening tags are cut off,
    /// and a color section that is still open gets the missing rest of &lt;/color&gt; appended.
    /// </summary>
    public string getRepairText(string value)
    {
        if (string.IsNullOrEmpty(value))
        {
            return value;
        }

        // Eight is the length of </color>; shorter strings only get the prefix check at the
        // bottom.
        if(8 < value.Length)
        {

            if ("</color>".Equals(value.Substring(value.Length - 8)))
            {
                return value;
            }

            var startCount = getWordCount(value, "<color=");
            var endCount = getWordCount(value, "</color>");

            if (startCount == endCount)
            {
                // With balanced counts, only a trailing partial opening tag needs removing. For
                // example, "<color=red>a</color>b<co" loses "<co".
                string eWord = compareLastWord(value, "<color=");
                if (!string.IsNullOrEmpty(eWord))
                {
                    return value.Substring(0, value.Length - eWord.Length);
                }
                else
                {
                    if (7 < value.Length)
                    {
                        // startCountとendCountが同数のため、軽度の確認
                        int zerCount = 0 < (value.Length - 19) ? 19 : value.Length;
                        // Otherwise an opening tag found in the last 19 characters (the whole
                        // string if shorter) is cut off with everything after it, unless it starts
                        // at index 0.
                        int position = value.IndexOf("<color=", value.Length - zerCount);
                        if (0 < position)
                        {
                            return value.Substring(0, position);
                        }
                        {
                            return value;
                        }
                    }
                    else
                    {
                        return value;
                    }
                }
            }
            else
            {
                // startとendの数が違う場合、末尾付近の開始タグを確認する。
                int zerCount = 0 < (value.Length - 19) ? 19 : value.Length;
                int position = value.IndexOf("<color=", value.Length - zerCount);

                if(0 < position)
                {
                    // If a > follows, the tag is complete and its section is open. For
                    // "a<color=red>xy</co", the trailing "</co" matches, so "lor>" is appended.
                    // Without a >, the tag itself is cut off.
                    int endIndex = value.IndexOf(">", position);
                    if (0 < endIndex)
                    {
                        string existEFlg = compareLastWord(value, "</color>");
                        return value + "</color>".Substring(existEFlg.Length);  
                    }
                    else
                    {
                        // <color="/*
                        return value.Substring(0, position);
                    }
                }
                else
                {
                    // ex.value=</col or value="<col and />off2</color> or value="</colo and />off2</color>
                    if (position == 0 && value.IndexOf(">",7) < 0)
                    {
                        // The string is an opening tag at index 0 with no > from index 7 on, so
                        // nothing can be shown yet.
                        return string.Empty;
                    }

                    // ex.value=</color or value="<c or value="1</colo  ...
                    string eWord = compareLastWord(value, "</color>");
                    // The tag lies before the searched tail, or sits at index 0 with its >, so the
                    // part of </color> not already typed is appended.
                    return value + "</color>".Substring(eWord.Length);


                }
            }
        }
        else
        {
            // Short strings are cleared when some position starts a prefix of <color= that runs to
            // the end. For example, "ab<co" matches "<co" and becomes empty.
            string sWord = compareTopWord(value, "<color=");

            if (!string.IsNullOrEmpty(sWord))
            {
                return string.Empty;
            }
            else
            {
                // ex.value=<co or value=/co or value=くur ...
                return value;
            }
        }
    }

    private int getWordCount(string value, string word)
    {
        int count = 0;

        // Each search restarts one character past the last hit, so overlapping occurrences also
        // count.
        for(var position = value.IndexOf(word); -1 < position; position = value.IndexOf(word, position + 1))
        {
            count++;
        }

        return count;
    }

    /// <summary>
    /// 先頭からチェック
    /// </summary>
    /// <param name="value"></param>
    /// <param name="word"></param>
    /// <returns></returns>
    private string compareTopWord(string value, string word)
    {
        for (int i = 0; i < word.Length && i < value.Length; i++)
        {
            // Scans start positions left to right and returns the first piece equal to the
            // same-length start of word; the piece may be cut short by the end of value.
            string target = value.Substring(i, value.Length - i < word.Length ? value.Length - i : word.Length);
            if (target.Equals(word.Substring(0, target.Length))){
                return target;
            }
        }

        return string.Empty;
    }

    /// <summary>
    /// 最後尾からチェック
    /// </summary>
    /// <param name="value"></param>
    /// <param name="word"></param>
    /// <returns></returns>
    private string compareLastWord(string value, string word)
    {
        for (int i = 0; i < word.Length && i < value.Length; i++)
        {
            // Tries suffixes from one character upward and returns the shortest that equals the
            // start of word. For example, "xy</co" against "</color>" gives "</co", and callers
            // append word minus that length.
            string target = value.Substring(value.Length - i - 1);
            if (target.Equals(word.Substring(0, i + 1)))
            {
                return target;
            }
        }

        return string.Empty;
    }

}
