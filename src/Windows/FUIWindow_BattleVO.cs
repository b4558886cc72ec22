/*
 * Runs one fill-in level on the grid. ReStart picks the level id by game state, assigns each word
 * to its grid child with answer cells blank, locates each idiom's cells and lists the answer words
 * as candidates. A tapped candidate fills the selected blank, CheckIdioms judges every idiom that
 * became full, and selection moves to the next blank; the word-indexed collections carry progress
 * between handlers, and _over stops input at the end.
 */
using System.Collections.Generic;
using FairyGUI;
using UnityEngine;
using AllGlobal;
using Game;

/// <summary>
/// The level: a 9 x 9 grid whose answer cells are blank and filled from a row of candidate words.
/// </summary>
public class FUIWindow_BattleVO : FUIWindowBase
{
    protected UI_Battle _fui;

    private LevelData _levelData;
    /// <summary>
    /// Indexed by word index, not grid position: _cells[i] shows _levelData.word[i].
    /// </summary>
    private List<UI_word_item> _cells = new List<UI_word_item>();
    /// <summary>
    /// Word indices of each idiom's cells, in _levelData.idiom order; empty if FindIdiom found no
    /// match.
    /// </summary>
    private List<List<int>> _idiomCells = new List<List<int>>();
    /// <summary>
    /// Answer cell to the candidate that filled it; the candidate stays hidden until ReturnWord
    /// shows it again.
    /// </summary>
    private Dictionary<int, UI_word_item_6> _filled = new Dictionary<int, UI_word_item_6>();
    /// <summary>
    /// Filled cells confirmed by a right idiom; they can no longer be cleared.
    /// </summary>
    private HashSet<int> _done = new HashSet<int>();
    private int _select = -1;
    private bool _over;

    public override void InitOnAwake()
    {
        _fui.m_btn_back.onClick.Add(UIUtils.BattleToMain);
        _fui.m_answerList.onClickItem.Add(OnClickAnswer);
    }

    public override void ReStart()
    {
        Global.PlayGameBGM(GameState.Battle);
        int id;
        if (Global.IsGameState(GameState.Chat))
        {
            // Chat callers must pass a boxed int as param, or the unboxing throws.
            id = (int)param;
            _fui.m_level.text = "求助关卡";
        }
        else if (Global.IsGameState(GameState.Exam))
        {
            id = SingleBase<ExamManager>.Instance().UpExamInfo().levelDataId;
            _fui.m_level.text = "考试";
        }
        else
        {
            // This branch alone sets the state, putting a plain level under Battle for the
            // completion branches in CheckIdioms.
            Global.SetGameStage(GameState.Battle);
            id = SingleBase<IdiomLevelManager>.Instance().CurLevelInfo().levelDataId;
            _fui.m_level.text = "第" + UserDataManager.User.level + "关";
        }
        _levelData = SingleBase<LevelDataManager>.Instance().LoadLevelData(id);
        // Resetting all progress here lets the same window replay levels without leftovers from
        // the last one.
        _cells.Clear();
        _filled.Clear();
        _done.Clear();
        _select = -1;
        _over = false;

        _fui.m_topicMap.AllChildSetVisible(false);
        for (int i = 0; i < _levelData.word.Count; i++)
        {
            // Grid children are reused; an as-cast null here, from a different child type, fails
            // at SetItem.
            UI_word_item item = _fui.m_topicMap.GetChildAt(IndexByWorldPos(i)) as UI_word_item;
            item.SetItem(_levelData.word[i], _levelData.posx[i], _levelData.posy[i]);
            item._selectIndex = i;
            // Answer cells start blank; Word() reads empty text as unfilled.
            item.m_item.m_word.text = _levelData.answer.Contains(i) ? "" : _levelData.word[i];
            item.m_item.t_noraml.Play();
            // Set replaces the handler from the last play; Add would stack one per ReStart on
            // reused cells.
            item.onClick.Set(delegate { OnClickCell(item); });
            _cells.Add(item);
        }

        _idiomCells.Clear();
        foreach (string idiom in _levelData.idiom)
        {
            _idiomCells.Add(FindIdiom(idiom));
        }

        _fui.m_answerList.RemoveChildrenToPool();
        foreach (int i in _levelData.answer)
        {
            UI_word_item_6 cand = (UI_word_item_6)_fui.m_answerList.AddItemFromPool();
            // Pooled items may still be hidden from the last play by OnClickAnswer.
            cand.visible = true;
            cand._text = _levelData.word[i];
            cand.m_word.text = cand._text;
        }
        SelectNext();
    }

    private int IndexByWorldPos(int pos)
    {
        // Row-major with the highest posy in row 0: if panelSize is 9, (2, 8) gives 2 + 0 * 9 = 2
        // and (2, 0) gives 2 + 8 * 9 = 74.
        return _levelData.posx[pos] + (LevelDataManager.panelSize - 1 - _levelData.posy[pos]) * LevelDataManager.panelSize;
    }

    /// <summary>
    /// The cells of an idiom read left to right or top to bottom (posy falls downwards).
    /// </summary>
    private List<int> FindIdiom(string idiom)
    {
        for (int i = 0; i < _levelData.word.Count; i++)
        {
            // Tries rightwards, then downwards, from each start in word order and returns the
            // first full match; matching uses the true words, so blank cells do not matter.
            foreach (Vector2Int d in new[] { new Vector2Int(1, 0), new Vector2Int(0, -1) })
            {
                List<int> cells = new List<int>();
                for (int k = 0; k < Global.IDIOM_WORD_NUM; k++)
                {
                    int c = CellAt(_levelData.posx[i] + d.x * k, _levelData.posy[i] + d.y * k);
                    // A missing cell or a wrong character drops this direction; each cell holds
                    // one character.
                    if (c < 0 || _levelData.word[c] != idiom[k].ToString())
                    {
                        break;
                    }
                    cells.Add(c);
                }
                if (cells.Count == Global.IDIOM_WORD_NUM)
                {
                    return cells;
                }
            }
        }
        return new List<int>();
    }

    private int CellAt(int x, int y)
    {
        // Linear search returning the first word at (x, y), or -1.
        for (int i = 0; i < _levelData.word.Count; i++)
        {
            if (_levelData.posx[i] == x && _levelData.posy[i] == y)
            {
                return i;
            }
        }
        return -1;
    }

    private string Word(int c)
    {
        // Shown text, not the true word: empty marks an unfilled answer cell.
        return _cells[c].m_item.m_word.text;
    }

    private void Select(int c)
    {
        if (_select >= 0)
        {
            _cells[_select].t_unselect.Play();
        }
        _select = c;
        if (c >= 0)
        {
            _cells[c].t_select.Play();
        }
    }

    private void SelectNext()
    {
        // Picks the lowest-indexed blank answer cell; with none left, selection is cleared.
        for (int i = 0; i < _cells.Count; i++)
        {
            if (_levelData.answer.Contains(i) && Word(i) == "")
            {
                Select(i);
                return;
            }
        }
        Select(-1);
    }

    private void OnClickCell(UI_word_item item)
    {
        int c = item._selectIndex;
        if (_over || !_levelData.answer.Contains(c) || _done.Contains(c))
        {
            return;
        }
        // A filled, unconfirmed cell gives its word back and is then selected empty.
        if (_filled.ContainsKey(c))
        {
            ReturnWord(c);
        }
        Select(c);
    }

    private void OnClickAnswer(EventContext context)
    {
        UI_word_item_6 cand = (UI_word_item_6)context.data;
        // Acts only with a selected cell that is still blank.
        if (_over || _select < 0 || Word(_select) != "")
        {
            return;
        }
        int c = _select;
        _cells[c].m_item.m_word.text = cand._text;
        cand.visible = false;
        _filled[c] = cand;
        CheckIdioms(c);
    }

    private void ReturnWord(int c)
    {
        // Callers check ContainsKey first; the indexer throws for an unfilled c.
        _filled[c].visible = true;
        _filled.Remove(c);
        _cells[c].m_item.m_word.text = "";
    }

    /// <summary>
    /// Checks each idiom through cell c once all its cells hold a word: a right one stays, a wrong
    /// one gives its words back (an exam ends at the first wrong idiom).
    /// </summary>
    private void CheckIdioms(int c)
    {
        foreach (List<int> cells in _idiomCells)
        {
            // Skips idioms not through c or with a blank cell; empty idiom lists never contain c.
            if (!cells.Contains(c) || cells.Exists(i => Word(i) == ""))
            {
                continue;
            }
            bool right = cells.TrueForAll(i => Word(i) == _levelData.word[i]);
            foreach (int i in cells)
            {
                if (right)
                {
                    _cells[i].t_succeed.Play();
                    if (_filled.ContainsKey(i))
                    {
                        _done.Add(i);
                    }
                }
                else if (_filled.ContainsKey(i) && !_done.Contains(i))
                {
                    _cells[i].t_error.Play();
                    ReturnWord(i);
                }
            }
            if (!right)
            {
                UIUtils.FailVibrate();
                if (Global.IsGameState(GameState.Exam))
                {
                    _over = true;
                    // Failure passes null, success passes the idiom list.
                    UIUtils.ExamToOver(null);
                    return;
                }
            }
        }

        // Completion needs every answer cell inside a right idiom.
        if (_done.Count < _levelData.answer.Count)
        {
            SelectNext();
            return;
        }
        _over = true;
        Select(-1);
        if (Global.IsGameState(GameState.Battle))
        {
            // Only the Battle state advances and saves the level counter.
            UserDataManager.User.level++;
            UserDataManager.SaveUser();
            UIUtils.BattleToOver(_levelData.idiom);
        }
        else if (Global.IsGameState(GameState.Exam))
        {
            UIUtils.ExamToOver(_levelData.idiom);
        }
        else if (Global.IsGameState(GameState.Chat))
        {
            if (TutorialUtils.IsTutorialIn(TutorialType.Battle_Guide))
            {
                TutorialUtils.Tutorial_BattleWin();
            }
            UIUtils.ChatBattleToOver(_levelData.idiom);
        }
    }

    /// <summary>
    /// Every way out of a level disposes this window; the home music comes back then.
    /// </summary>
    public override void DisposeWindow()
    {
        base.DisposeWindow();
        Global.PlayGameBGM(GameState.Home);
    }

    public static FUIWindowBase CreateWindow()
    {
        // m_btn_back comes from AllGlobal, so both packages are added before CreateInstance.
        UIPackage.AddPackage("UI/AllGlobal");
        UIPackage.AddPackage("UI/Game");
        UI_Battle fui = UI_Battle.CreateInstance();
        GRoot.inst.AddChild(fui);

        FUIWindow_BattleVO fvo = new FUIWindow_BattleVO();
        fvo.SetWindow(fui);
        return fvo;
    }

    public override void SetWindow(GComponent window)
    {
        base.SetWindow(window);
        // InitOnAwake and ReStart read _fui, which CreateWindow sets through this call.
        _fui = (UI_Battle)window;
    }
}
