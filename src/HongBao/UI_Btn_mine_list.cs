/*
 * Shows one withdrawal option. SetItem stores the option, formats its amount into two text fields,
 * then refreshes the remaining-count display. That count comes from the txjson dictionary on the
 * shared manager's user, keyed by the option's id as a string. SubNum lowers that shared count in
 * place without redrawing, so RefreshUI has to run afterwards to show it. A zero or missing count
 * locks the button, and nothing in this class undoes the lock.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace HongBao
{
	public class UI_Btn_mine_list : GButton
	{
		private TeldanexRedPacketManager.WithdrawListRespose _po;
		public bool isLock = false;
		public int index = 0;
		int getNum = 0;
		public TeldanexRedPacketManager.WithdrawListRespose Po { get { return _po; } }

		public const string URL = "ui://4e681sndui5k4w";

		public Controller c_button;
		public Controller c_select;
		public GImage m_icon;
		public GTextField m_Text_2;
		public GTextField m_Text_1;
		public GTextField m_Text_qian;
		public GGroup m_shengyucishu;

		public void SubNum()
		{
			if (TeldanexRedPacketManager.Instance.User.clockin.txjson.ContainsKey(Po.id + ""))
			{
				TeldanexRedPacketManager.Instance.User.clockin.txjson[Po.id + ""]--;
				getNum = TeldanexRedPacketManager.Instance.User.clockin.txjson[Po.id + ""];
			}
		}
		public void RefreshUI()
		{
			if (TeldanexRedPacketManager.Instance != null && TeldanexRedPacketManager.Instance.User != null && TeldanexRedPacketManager.Instance.User.clockin.txjson != null)
			{
				// If the guard fails, getNum keeps its previous value. If the key is missing,
				// TryGetValue sets it to 0, which locks the item.
				TeldanexRedPacketManager.Instance.User.clockin.txjson.TryGetValue(Po.id + "", out getNum);
			}
			m_Text_qian.text = "今日剩余" + getNum + "次";
			if (getNum <= 0)
			{
				m_Text_qian.text = "明日再来";
				Lock();
			}
		}
		public void SetItem(TeldanexRedPacketManager.WithdrawListRespose po, int index)
		{
			this.index = index;
			_po = po;
			// The money string is parsed as an integer and divided by 10000 before display.
			// "15000" gives 1.5 and shows "1.5元"; "20000" gives 2 and shows "2元".
			int money = int.Parse(po.money);
			double amount = money / 10000f;
			if (money % 10000 != 0)
			{
				m_Text_1.text = System.Convert.ToDouble(amount).ToString("0.0") + "元";
			}
			else
			{
				m_Text_1.text = System.Convert.ToDouble(amount).ToString("0") + "元";
			}
			m_Text_2.text = m_Text_1.text;
			UnSelect();
			RefreshUI();
		}

		public void UnSelect()
		{
			c_select.SetSelectedIndex(0);
		}

		public void Select()
		{
			c_select.SetSelectedIndex(1);
		}

		public void Lock()
		{
			isLock = true;
			c_select.SetSelectedIndex(0);
			this.touchable = false;
			this.grayed = true;
		}

		public static UI_Btn_mine_list CreateInstance()
		{
			return (UI_Btn_mine_list)UIPackage.CreateObject("红包", "Btn_mine_list");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			c_button = GetControllerAt(0);
			c_select = GetControllerAt(1);
			m_icon = (GImage)GetChildAt(0);
			m_Text_2 = (GTextField)GetChildAt(1);
			m_Text_1 = (GTextField)GetChildAt(3);
			m_Text_qian = (GTextField)GetChildAt(5);
			m_shengyucishu = (GGroup)GetChildAt(6);
		}

		public override void Dispose()
		{
			NotificationCenter.DefaultCenter().RemoveObserver(this);
			base.Dispose();
		}
	}
}
