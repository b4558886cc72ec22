using FairyGUI;
using UnityEngine;
namespace HongBao
{
	/// <summary>
	/// Holds no state; its only member is the static BindAll, which only registers types and
	/// creates no objects.
	/// </summary>
	public class HongBaoBinder
	{
		/// <summary>
		/// Each call maps one URL to one type. An item whose class casts a nested child needs that
		/// child's item bound here too. For example, UI_ActivityInfoUI casts its second child to
		/// UI_ActivityInfoCom, so both are registered below.
		/// </summary>
		public static void BindAll()
		{
			// A literal key has to match the item's URL in the published package exactly. If it
			// does not, that item is created as a plain component and its class's cast fails.
			UIObjectFactory.SetPackageItemExtension("ui://4e681sndui5k4r", typeof(UI_minemoney_1));
			UIObjectFactory.SetPackageItemExtension("ui://4e681sndjqzy4", typeof(UI_InvitationCodeUI));
			UIObjectFactory.SetPackageItemExtension("ui://4e681sndjqzyb", typeof(UI_InviteFriendCom));
			UIObjectFactory.SetPackageItemExtension("ui://4e681sndjzl83n", typeof(UI_Btn_cunqian_2));
			UIObjectFactory.SetPackageItemExtension("ui://4e681sndjqzy3", typeof(UI_GetMoneyMainCom));
			UIObjectFactory.SetPackageItemExtension("ui://4e681sndqmgi16", typeof(UI_Btn_fanhui_black));
			UIObjectFactory.SetPackageItemExtension("ui://4e681sndui5k44", typeof(UI_Btn_gbhongbao_1));
			UIObjectFactory.SetPackageItemExtension("ui://4e681sndui5k4q", typeof(UI_MyWalletUI));
			UIObjectFactory.SetPackageItemExtension("ui://4e681sndui5k55", typeof(UI_agreement_qianbao));
			UIObjectFactory.SetPackageItemExtension("ui://4e681sndjqzya", typeof(UI_InviteFriendUI));
			UIObjectFactory.SetPackageItemExtension("ui://4e681sndjzl83m", typeof(UI_cunqian_2));
			// Uses the class's own URL constant rather than a literal, so the key registered here
			// and the URL that class reports stay the same if the constant is edited.
			UIObjectFactory.SetPackageItemExtension(UI_hongbaolist_item.URL, typeof(UI_hongbaolist_item));
			UIObjectFactory.SetPackageItemExtension("ui://4e681sndqmgi1e", typeof(UI_Btn_tixian));
			UIObjectFactory.SetPackageItemExtension("ui://4e681sndwmrb2f", typeof(UI_Com_tixianfuzhi_1));
			UIObjectFactory.SetPackageItemExtension("ui://4e681sndyp7g2v", typeof(UI_Com_Tixian_Prog));
			UIObjectFactory.SetPackageItemExtension("ui://4e681sndqmgi15", typeof(UI_Com_tixian_item));
			UIObjectFactory.SetPackageItemExtension("ui://4e681sndjqzyh", typeof(UI_ClockInTaskCom));
			UIObjectFactory.SetPackageItemExtension("ui://4e681sndui5k54", typeof(UI_bindwechat_qainbao));
			UIObjectFactory.SetPackageItemExtension("ui://4e681sndjzl83l", typeof(UI_Btn_cunqian_1));
			UIObjectFactory.SetPackageItemExtension(UI_ActivityInfoCom.URL, typeof(UI_ActivityInfoCom));
			// The UI and Com items with matching names, such as GetMoneyMainUI here and
			// GetMoneyMainCom above, are separate package items, so each needs its own entry.
			UIObjectFactory.SetPackageItemExtension("ui://4e681sndjqzy2", typeof(UI_GetMoneyMainUI));
			UIObjectFactory.SetPackageItemExtension("ui://4e681sndwmrb2e", typeof(UI_Btn_xianetixian));
			UIObjectFactory.SetPackageItemExtension(UI_Btn_mine_list.URL, typeof(UI_Btn_mine_list));
			UIObjectFactory.SetPackageItemExtension("ui://4e681sndyp7g2s", typeof(UI_Com_Tixian_List));
			UIObjectFactory.SetPackageItemExtension("ui://4e681sndjqzyg", typeof(UI_ClockInTaskUI));
			UIObjectFactory.SetPackageItemExtension("ui://4e681sndjqzy9", typeof(UI_GetMoneyRecordCom));
			UIObjectFactory.SetPackageItemExtension("ui://4e681sndui5k4a", typeof(UI_Btn_gbhongbao_3));
			UIObjectFactory.SetPackageItemExtension("ui://4e681sndqmgi1b", typeof(UI_Btn_guanbi));
			UIObjectFactory.SetPackageItemExtension(UI_ActivityInfoUI.URL, typeof(UI_ActivityInfoUI));
			UIObjectFactory.SetPackageItemExtension("ui://4e681sndqmgio", typeof(UI_Btn_tixianjilu));
			UIObjectFactory.SetPackageItemExtension("ui://4e681sndjqzy8", typeof(UI_GetMoneyRecord));
			UIObjectFactory.SetPackageItemExtension("ui://4e681sndqmgi14", typeof(UI_Btn_lijitixian));
			UIObjectFactory.SetPackageItemExtension("ui://4e681sndui5k3u", typeof(UI_GongxiHuodeUI));
			UIObjectFactory.SetPackageItemExtension("ui://4e681sndui5k4g", typeof(UI_minemoney_2));
			UIObjectFactory.SetPackageItemExtension("ui://4e681sndui5k4n", typeof(UI_Btn_mine_2));
			UIObjectFactory.SetPackageItemExtension("ui://4e681sndjzl83j", typeof(UI_cunqian_1));
			UIObjectFactory.SetPackageItemExtension("ui://4e681sndh98t2r", typeof(UI_Btn_Jiesuanxieyi));
			UIObjectFactory.SetPackageItemExtension("ui://4e681sndjzl83k", typeof(UI_Btn_guanbi2));
			UIObjectFactory.SetPackageItemExtension("ui://4e681sndjqzyf", typeof(UI_RedPacketDetailsCom));
			UIObjectFactory.SetPackageItemExtension("ui://4e681sndui5k52", typeof(UI_Btn_mine_3));
			UIObjectFactory.SetPackageItemExtension(UI_Btn_BingdingWeiChart.URL, typeof(UI_Btn_BingdingWeiChart));
			UIObjectFactory.SetPackageItemExtension("ui://4e681sndjqzy7", typeof(UI_GetMoneyListCom));
			UIObjectFactory.SetPackageItemExtension("ui://4e681sndui5k4f", typeof(UI_MyRecordUI));
			UIObjectFactory.SetPackageItemExtension("ui://4e681sndwmrb1z", typeof(UI_Com_daka));
			UIObjectFactory.SetPackageItemExtension("ui://4e681sndwmrb2c", typeof(UI_Com_tx_head));
			UIObjectFactory.SetPackageItemExtension("ui://4e681sndui5k48", typeof(UI_Btn_gbhongbao_2));
			UIObjectFactory.SetPackageItemExtension("ui://4e681sndqmgi19", typeof(UI_Btn_shouxia));
			UIObjectFactory.SetPackageItemExtension("ui://4e681sndjqzye", typeof(UI_RedPacketDetailsUI));
			UIObjectFactory.SetPackageItemExtension("ui://4e681sndwmrb2b", typeof(UI_Com_tx_head_mask));
			UIObjectFactory.SetPackageItemExtension("ui://4e681sndwmrb2i", typeof(UI_Com_tixianfuzhi_2));
			UIObjectFactory.SetPackageItemExtension("ui://4e681sndwmrb2p", typeof(UI_Com_yq_head_mask));
			UIObjectFactory.SetPackageItemExtension("ui://4e681sndjqzy6", typeof(UI_GetMoneyListUI));
			UIObjectFactory.SetPackageItemExtension("ui://4e681sndjqzyd", typeof(UI_RedPacketCom));
			UIObjectFactory.SetPackageItemExtension("ui://4e681sndui5k3z", typeof(UI_Guoguanhongbao));
			UIObjectFactory.SetPackageItemExtension("ui://4e681sndui5k4l", typeof(UI_Com_mine_list));
			UIObjectFactory.SetPackageItemExtension("ui://4e681sndqmgil", typeof(UI_Btn_fanhui));
			UIObjectFactory.SetPackageItemExtension("ui://4e681sndui5k50", typeof(UI_Btn_mine_1));
			UIObjectFactory.SetPackageItemExtension("ui://4e681sndambp30", typeof(UI_Com_Tixian_Disc));
			UIObjectFactory.SetPackageItemExtension("ui://4e681sndwmrb2o", typeof(UI_Com_yq_head));
			UIObjectFactory.SetPackageItemExtension("ui://4e681sndqmgi10", typeof(UI_Btn_agree));
			UIObjectFactory.SetPackageItemExtension("ui://4e681sndjqzyc", typeof(UI_RedPacketUI));
			UIObjectFactory.SetPackageItemExtension("ui://4e681sndwmrb1y", typeof(UI_ProgressBar1));
			UIObjectFactory.SetPackageItemExtension("ui://4e681sndui5k46", typeof(UI_Btn_gbhongbao_lingqu));
			UIObjectFactory.SetPackageItemExtension("ui://4e681sndui5k4d", typeof(UI_Btn_gbhongbao_4));
			UIObjectFactory.SetPackageItemExtension("ui://4e681sndui5k3r", typeof(UI_CunQianGuaiUI));
			UIObjectFactory.SetPackageItemExtension("ui://4e681sndjqzy5", typeof(UI_InvitationCodeCom));
			UIObjectFactory.SetPackageItemExtension("ui://4e681sndwmrb2h", typeof(UI_Btn_fuzhi));
			UIObjectFactory.SetPackageItemExtension("ui://4e681sndui5k56", typeof(UI_ClickMoney));
			UIObjectFactory.SetPackageItemExtension("ui://4e681sndambp2z", typeof(UI_Com_Tixian_Cond));
			UIObjectFactory.SetPackageItemExtension("ui://4e681sndjzl83o", typeof(UI_Btn_cunqian_3));
			UIObjectFactory.SetPackageItemExtension("ui://4e681sndui5k3y", typeof(UI_GuoguanhongbaoUI));
		}
	}
}
