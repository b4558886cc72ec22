/*
 * Combines a debug command console with a level editor. Pressing Enter in the input caches the
 * command's first line in a static history, runs it as name=value (goto, gold) and closes the
 * window unless the text contains "editor". The editor panel loads a level and places each word on
 * a grid cell computed from its position. Clicks toggle cells blank, and saving turns the blank
 * cells into the answer list. A coroutine started in ReStart polls keys until OnClose clears the
 * static _onUpdate flag.
 */
using System;
using System.Collections;
using BXFramework;
using FairyGUI;
using UnityEngine;
using ZhuJieMian;
using System.Collections.Generic;

public class FUIWindow_GMUIVO : FUIWindowBase
{
    protected UI_GMUI _fui;

    /// <summary>
    /// Level id used for saving; _editorLevel is the one loaded. int.TryParse sets either field to
    /// 0 when its text doesn't parse.
    /// </summary>
    private int _saveLevel = 1;
    private int _editorLevel = 1;
    /// <summary>
    /// Null until a load succeeds, and set back to null by a failed load; the grid and save steps
    /// do nothing while it is null.
    /// </summary>
    private LevelData _levelData;

    private List<AllGlobal.UI_word_item> _wordItems=new List<AllGlobal.UI_word_item>();

    private void CInitOnAwake()
    {
        _fui.m_EditorUI.m_Btn_home.onClick.Add(delegate { _fui.m_EditorUI.visible = false; });

        _fui.m_EditorUI.m_btn_save.onClick.Add(SaveJson);

        _fui.m_EditorUI.m_btn_editor.onClick.Add(SelectLevelJson);
    }

    /// <summary>
    /// On a parse failure only an error is logged and _editorLevel is left at 0. The save field is
    /// reset to _saveLevel, so loading another level keeps the save target.
    /// </summary>
    private void SelectLevelJson()
    {
        if (int.TryParse(_fui.m_EditorUI.m_editor_level.text, out _editorLevel))
        {
            _fui.m_EditorUI.m_save_level.text = _saveLevel.ToString();
            CReStart();
        }
        else
        {
            Debug.LogError("关卡选择失败");
        }
    }

    private void CReStart()
    {
        _levelData = SingleBase<LevelDataManager>.Instance().LoadLevelData(_editorLevel, true);
        if (_levelData == null)
        {
            Debug.LogError("关卡数据不存在");
            return;
        }

        UpdateRiddleList();
    }

    private void UpdateRiddleList()
    {
        if (_levelData == null)
        {
            return;
        }

        // Every map cell is hidden first; the loop below then handles only the cells this level
        // uses.
        _wordItems.Clear();
        _fui.m_EditorUI.m_topicMap.AllChildSetVisible(false);
        for (int i = 0; i < _levelData.word.Count; i++)
        {
            //根据实际位置算出所在的索引
            int index = IndexByWorldPos(i);
            // posx and posy must lie in 0..panelSize-1 so the index stays inside the map's
            // children.
            var item = _fui.m_EditorUI.m_topicMap.GetChildAt(index) as AllGlobal.UI_word_item;

            item.SetItem(_levelData.word[i], _levelData.posx[i], _levelData.posy[i]);
            _wordItems.Add(item);
            item._selectIndex = _wordItems.Count - 1;
            // Words whose index is in answer are drawn as blank cells, and the rest show their
            // text.
            if (!_levelData.answer.Contains(i))
            {
                item.m_item.m_word.text = _levelData.word[i];
                item.m_item.t_noraml.Play();
            }
            else
            {
                item.m_item.m_word.text = "";
                item.m_item.t_noraml.Play();
            }

            // Set replaces any handler left on a reused cell from an earlier load instead of
            // stacking another.
            item.onClick.Set(delegate { OnClickItem(item); });
        }
        
    }

   

    /// <summary>
    /// The blank state set here is what SaveJson later reads back as an answer.
    /// </summary>
    private void OnClickItem(AllGlobal.UI_word_item item)
    {
        if (item == null)
        {
            return;
        }

        if (item.m_item.m_word.text != "")
        {
            item.m_item.m_word.text = "";
        }
        else
        {
            item.m_item.m_word.text = item._text;
        }
    }

    /// <summary>
    /// Row-major index with the y axis flipped, so posy 0 is the last row. If panelSize were 9,
    /// posx 2 and posy 0 give 2 + (9 - 1 - 0) * 9 = 74.
    /// </summary>
    private int IndexByWorldPos(int pos)
    {
        return _levelData.posx[pos] + (LevelDataManager.panelSize - 1 - _levelData.posy[pos]) * LevelDataManager.panelSize;
    }

    /// <summary>
    /// The answer list is rebuilt from scratch: each word whose cell is blank now becomes an
    /// answer, in word order, and the data is saved under the typed id.
    /// </summary>
    private void SaveJson()
    {
        if (int.TryParse(_fui.m_EditorUI.m_save_level.text, out _saveLevel))
        {
            if (_levelData != null)
            {
                _levelData.id = _saveLevel.ToString();
                _levelData.answer.Clear();
                for (int i = 0; i < _levelData.word.Count; i++)
                {
                    int index = IndexByWorldPos(i);
                    var item = _fui.m_EditorUI.m_topicMap.GetChildAt(index) as AllGlobal.UI_word_item;
                    
                    if (item.m_item.m_word.text == "")
                    {
                        _levelData.answer.Add(i);
                    }
                }
                SingleBase<LevelDataManager>.Instance().SaveJson(_levelData);
            }
        }
    }

    public override void InitOnAwake()
    {
        _fui.m_btn_close.onClick.Add(OnClose);
        _fui.m_btn_editor.onClick.Add(EditorUI);
        CInitOnAwake();
    }

    /// <summary>
    /// Static, so the command history and its cursor outlive each window instance; _onUpdate also
    /// ends the polling coroutine.
    /// </summary>
    public static bool _onUpdate = false;
    static List<String> _laststr = new List<String>();
    static int _index = 0;

    public override void ReStart()
    {
        _onUpdate = true;
        _fui.m_input.text = "空格输入！";
        if (_laststr.Count > 0)
        {
            _fui.m_input.text = _laststr[_index];
        }

        _fui.m_input.onFocusIn.Add(InPut);
        _fui.m_input.onChanged.Add(InPutChange);

        SingleMonoBase<CoroutineManger>.GetInstance().StartCoroutine(Update());
    }

    /// <summary>
    /// A number in the main input seeds both the load and the save level; anything else falls back
    /// to 1 for both.
    /// </summary>
    private void EditorUI()
    {
        _fui.m_EditorUI.visible = true;
        if (int.TryParse(_fui.m_input.text, out _editorLevel))
        {
            _saveLevel = _editorLevel;
        }
        else
        {
            _saveLevel = 1;
            _editorLevel = 1;
        }

        _fui.m_EditorUI.m_save_level.text = _saveLevel.ToString();
        _fui.m_EditorUI.m_editor_level.text = _editorLevel.ToString();

        CReStart();
    }

    /// <summary>
    /// Up and Down step through the history with wrap-around: with three entries and _index 0, Up
    /// gives -1, which wraps to 2. With no history the index can reach -1, but the Count checks
    /// keep it from being read.
    /// </summary>
    IEnumerator Update()
    {
        while (_onUpdate)
        {
            yield return new WaitForSeconds(Time.deltaTime);
            if (Input.GetKeyDown(KeyCode.Space))
            {
                _fui.m_input.RequestFocus();
            }

            if (Input.GetKeyDown(KeyCode.UpArrow))
            {
                _index--;
                if (_index < 0)
                {
                    _index = _laststr.Count - 1;
                }

                if (_laststr.Count > 0)
                {
                    _fui.m_input.inputTextField.text = _laststr[_index];
                }

                _fui.m_input.RequestFocus();
            }

            if (Input.GetKeyDown(KeyCode.DownArrow))
            {
                _index++;
                if (_index >= _laststr.Count)
                {
                    _index = 0;
                }

                if (_laststr.Count > 0)
                {
                    _fui.m_input.inputTextField.text = _laststr[_index];
                }

                _fui.m_input.RequestFocus();
            }

            if (!_onUpdate)
            {
                break;
            }
        }
    }

    private void OnClose()
    {
        _onUpdate = false;
        SingleMonoBase<CoroutineManger>.GetInstance().StopCoroutine(Update());
        FUIPopupManager.Close(this);
    }

    private void InPut()
    {
        _fui.m_input.text = "";
    }

    /// <summary>
    /// Acts only once the text holds a newline, that is after Enter. Text containing "editor" keeps
    /// the window open.
    /// </summary>
    void InPutChange()
    {
        var str = _fui.m_input.inputTextField.text;
        if (str.Contains("\n"))
        {
            CacheString(str);
            AnalysisStr(str);
            if (!str.Contains("editor"))
            {
                OnClose();
            }
        }
    }

    /// <summary>
    /// int.TryParse accepts trailing white space, so "-50\n" still parses. For example "gold=-50\n"
    /// splits into "gold" and "-50\n", numbers becomes [-50] and SubCurrency removes 50.
    /// </summary>
    void AnalysisStr(string str)
    {
        var args = str.Split('=');

        List<int> numbers = new List<int>();


        for (var i = 0; i < args.Length; i++)
        {
            var a = 0;
            if (int.TryParse(args[i], out a))
            {
                numbers.Add(a);
            }

            // A piece holding a newline is replaced by its last non-empty line, after its number
            // has already been read.
            if (args[i].Contains("\n"))
            {
                string[] lines = args[i].Split('\n');
                for (var j = 0; j < lines.Length; j++)
                {
                    if (!lines[j].Contains("\n") && lines[j]!="")
                    {
                        args[i] = lines[j];
                    }
                }
            }

        }

        if (args.Length == 0)
        {
            return;
        }


        // Only the first number and the first piece are used; unknown names or a missing number do
        // nothing.
        if (numbers.Count > 0)
        {
            if (args[0] == "goto")
            {
                UserDataManager.User.level = numbers[0];
                FUIManager.ShowIF(FUIInterfaceId.Battle);
            }
            else if (args[0]=="gold")
            {
                if (numbers[0]>0)
                {
                    UserDataManager.AddCurrency(CurrencyType.gold,numbers[0]);
                }else if (numbers[0]<0)
                {
                    UserDataManager.SubCurrency(CurrencyType.gold,-numbers[0]);
                }
            }
        }
    }

    /// <summary>
    /// Empty or repeated commands are not cached; a new one moves the cursor to the newest entry.
    /// </summary>
    private void CacheString(String str)
    {
        string[] lines = str.Split('\n');
        var s = lines[0];
        if (!_laststr.Contains(s) && s != "")
        {
            _laststr.Add(s);
            _index = _laststr.Count - 1;
        }
    }


    public static FUIWindowBase CreateWindow()
    {
        UIPackage.AddPackage("UI/ZhuJieMian");
        ZhuJieMian.UI_GMUI ctrl = ZhuJieMian.UI_GMUI.CreateInstance();
        GRoot.inst.AddChild(ctrl);
        FUIWindow_GMUIVO window = new FUIWindow_GMUIVO();
        window.SetWindow(ctrl);
        return window;
    }

    public override void SetWindow(GComponent window)
    {
        base.SetWindow(window);
        _fui = (UI_GMUI) window;
    }
}
