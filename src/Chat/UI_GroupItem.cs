/** This is a generated file. **/

using System;

namespace Chat
{
	/// <summary>
	/// A chat-list row button that, besides binding its children, fills itself from a
	/// ChatGroupDetails in SetMsg and can be filled again for another group.
	/// </summary>
	public class UI_GroupItem: FairyGUI.GButton
	{
		public const string URL = "ui://sevmwa33t7xjs";

		public FairyGUI.Controller c_sign;
		public UI_HeadIcons m_head;
		public FairyGUI.GTextField m_title;
		public FairyGUI.GTextField m_msg;
		public FairyGUI.GTextField m_time;
		public FairyGUI.GTextField m_counting;

		/// <summary>
		/// Fills one chat-list row from its group; a tap opens that group's talk.
		/// </summary>
		public void SetMsg(ChatGroupDetails group)
		{
			// The page index is the GroupSign value, so None, Official and Hot select pages 0, 1
			// and 2 of the sign controller.
			c_sign.SetSelectedIndex((int)group.sign);
			// Only the first head is shown; a group with no heads sets a null texture instead of
			// indexing an empty list.
			m_head.m_loader.texture = group.heads.Count > 0 ? Global.GetNTextureHead(group.heads[0]) : null;
			m_title.text = ChatGroupHelper.LongTitle(group);
			ChatMessage latest = ChatGroupHelper.LatestChat(group);
			m_msg.text = latest == null ? "" : ChatMsgHelper.ChatBrief(latest);
			// A timestamp of 0 or less leaves the time blank; a positive value is read as Unix
			// seconds, moved to local time and shown as 24-hour "HH:mm".
			m_time.text = group.latestTimestamp > 0 ? DateTimeOffset.FromUnixTimeSeconds(group.latestTimestamp).ToLocalTime().ToString("HH:mm") : "";
			m_counting.visible = group.type == GroupType.Family;
			// The type is copied into a local before the lambda, so the handler keeps the value
			// read at fill time, and onClick.Set replaces any earlier handler when the row is
			// refilled.
			GroupType type = group.type;
			onClick.Set(() => { FUIPopupManager.Show(FUIWindowId.ChatUI, type); });
		}

		public static UI_GroupItem CreateInstance()
		{
			return (UI_GroupItem)FairyGUI.UIPackage.CreateObject("Chat", "GroupItem");
		}

		public UI_GroupItem()
		{
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Controller 1 and children 1 to 5 are bound by position, so the package's order must
			// match; a child of another type throws on its cast.
			c_sign = GetControllerAt(1);
			m_head = (UI_HeadIcons)GetChildAt(1);
			m_title = (FairyGUI.GTextField)GetChildAt(2);
			m_msg = (FairyGUI.GTextField)GetChildAt(3);
			m_time = (FairyGUI.GTextField)GetChildAt(4);
			m_counting = (FairyGUI.GTextField)GetChildAt(5);
		}

        /// <summary>
        /// Removes every observer this row registered on the default notification center before the
        /// base dispose releases it.
        /// </summary>
        public override void Dispose()
        {
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }
	}
}
