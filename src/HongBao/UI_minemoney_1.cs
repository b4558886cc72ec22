/** This is a generated file. **/

namespace HongBao
{
	/// <summary>
	/// Typed component for the minemoney_1 item that exposes a controller, two text fields, a list,
	/// several custom child components and two transitions.
	/// </summary>
	public class UI_minemoney_1: FairyGUI.GComponent
	{
		public const string URL = "ui://4e681sndui5k4r";

		public FairyGUI.Controller c_type;
		public FairyGUI.GImage m_xzcstx;
		public FairyGUI.GTextField m_Text_qian;
		public FairyGUI.GTextField m_Text_hbj;
		public FairyGUI.GList m_list;
		public UI_Btn_mine_1 m_Btn_lingqu;
		public UI_Btn_mine_3 m_btn_txjl;
		public UI_Btn_mine_2 m_Btn_guanbi;
		public UI_Com_tx_head m_touxiang;
		public UI_bindwechat_qainbao m_btn_bindwechat;
		public UI_Btn_agree m_btn_agree;
		public UI_agreement_qianbao m_btn_agreement;
		public UI_ClickMoney m_teach_touch;
		public FairyGUI.Transition t_IN;
		public FairyGUI.Transition t_Tips;
		public static UI_minemoney_1 CreateInstance()
		{
			// The first argument is the package name as added to UIPackage, not the namespace
			// name; with no package of that name loaded, CreateObject returns null.
			return (UI_minemoney_1)FairyGUI.UIPackage.CreateObject("红包", "minemoney_1");
		}

		public UI_minemoney_1()
		{
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			c_type = GetControllerAt(0);
			// Children 0 to 5 and 7 have no fields; the bindings use index 6 and then 8 to 18.
			// Adding, removing or reordering a child at or before index 18 in the package shifts
			// these positions, which makes a cast throw or binds the wrong child.
			m_xzcstx = (FairyGUI.GImage)GetChildAt(6);
			m_Text_qian = (FairyGUI.GTextField)GetChildAt(8);
			m_Text_hbj = (FairyGUI.GTextField)GetChildAt(9);
			m_list = (FairyGUI.GList)GetChildAt(10);
			// These casts to custom types succeed only if those classes were registered with
			// UIObjectFactory for their URLs before this component is built.
			m_Btn_lingqu = (UI_Btn_mine_1)GetChildAt(11);
			m_btn_txjl = (UI_Btn_mine_3)GetChildAt(12);
			m_Btn_guanbi = (UI_Btn_mine_2)GetChildAt(13);
			m_touxiang = (UI_Com_tx_head)GetChildAt(14);
			m_btn_bindwechat = (UI_bindwechat_qainbao)GetChildAt(15);
			m_btn_agree = (UI_Btn_agree)GetChildAt(16);
			m_btn_agreement = (UI_agreement_qianbao)GetChildAt(17);
			m_teach_touch = (UI_ClickMoney)GetChildAt(18);
			t_IN = GetTransitionAt(0);
			t_Tips = GetTransitionAt(1);
		}

        public override void Dispose()
        {
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }

    }
}
