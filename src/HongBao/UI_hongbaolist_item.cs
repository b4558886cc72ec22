/*
 * Follows the same withdrawal-option logic as UI_Btn_mine_list, but with a single amount text kept
 * to two decimals and a loader whose tag image depends on the option's tagtype. RefreshUI reads
 * the remaining count from the shared txjson dictionary keyed by the option id, and SubNum lowers
 * that count without redrawing. A zero or missing count locks the item. Nothing in this class
 * undoes the lock, so a reused item stays locked.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;
using System;

namespace HongBao
{
	public class UI_hongbaolist_item : GButton
	{
		private TeldanexRedPacketManager.WithdrawListRespose _po;
		public bool isLock = false;
		int getNum = 0;
		public int index = 0;
		public TeldanexRedPacketManager.WithdrawListRespose Po { get { return _po; } }

		public const string URL = "ui://4e681sndqmgix";

		public Controller c_select;
		public GImage m_select;
		public GImage m_bg_te;
		public GTextField m_task;
		public GLoader m_loader;
		public GTextField m_se;

		public void SubNum()
		{ 
			if (TeldanexRedPacketManager.Instance.User.clockin.txjson.ContainsKey(Po.id + ""))
			{
				TeldanexRedPacketManager.Instance.User.clockin.txjson[Po.id + ""]--;
				getNum =TeldanexRedPacketManager.Instance.User.clockin.txjson[Po.id + ""];
			}
		}
		public void RefreshUI()
		{
			if (TeldanexRedPacketManager.Instance != null && TeldanexRedPacketManager.Instance.User != null && TeldanexRedPacketManager.Instance.User.clockin.txjson != null)
			{
				TeldanexRedPacketManager.Instance.User.clockin.txjson.TryGetValue(Po.id + "", out getNum);
			}
			m_task.text = "今日剩余" + getNum + "次";
			if (getNum <= 0)
			{
				m_task.text = "明日再来";
				Lock();
			}
		}
		public void SetItem(TeldanexRedPacketManager.WithdrawListRespose po,int index)
		{
			this.index = index;
			_po = po;
			int money = int.Parse(po.money);
			double amount = money / 10000f;
			// For example, "12500" divides to 1.25 and shows "1.25元", while "30000" shows "3元";
			// int.Parse throws on a money string that is not an integer.
			if (money % 10000 != 0)
			{
				m_se.text = System.Convert.ToDouble(amount).ToString("0.00") + "元";
			}
			else
			{
				m_se.text = System.Convert.ToDouble(amount).ToString("0") + "元";
			}
			// Tag types 1 and 4 show a fixed image. Type 3 shows the loader with whatever url it
			// already holds, and any other value keeps it hidden.
			m_loader.visible = false;
			if (po.tagtype== 1)
			{
				m_loader.visible = true;
				m_loader.url = FairyGUI.UIPackage.GetItemURL("红包", "img_hongbao3_i2");
			}else
			if (po.tagtype == 3)
			{
				m_loader.visible = true;
			}
			else
			if (po.tagtype == 4)
			{
				m_loader.visible = true;
				m_loader.url= FairyGUI.UIPackage.GetItemURL("红包", "img_hongbao3_i3");
			}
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

		public static UI_hongbaolist_item CreateInstance()
		{
			return (UI_hongbaolist_item)UIPackage.CreateObject("红包", "hongbaolist_item");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			c_select = GetControllerAt(0);
			m_select = (GImage)GetChildAt(1);
			m_bg_te = (GImage)GetChildAt(2);
			m_task = (GTextField)GetChildAt(3);
			m_loader = (GLoader)GetChildAt(4);
			m_se = (GTextField)GetChildAt(5);
		}

		public override void Dispose()
		{
			NotificationCenter.DefaultCenter().RemoveObserver(this);
			base.Dispose();
		}
	}
}
