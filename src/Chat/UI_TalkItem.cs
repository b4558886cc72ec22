/*
 * Renders one chat message row. SetChat stores the message and its index, picks the controller
 * page for the message type, and mirrors the row when ChatMsgHelper.IsRoleCommon is true. It then
 * fills the matching child and sets the row's height from it. Fixed constants add margins below
 * each content kind, and the text bubble's full width is captured once in ConstructFromXML so
 * ParseText can restore it when a row is refilled. Click handlers on Hongbao, link and system rows
 * report the stored index to ChatInputHelper.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Chat
{
    public class UI_TalkItem : GComponent
    {
        public Controller c_type;
        public GTextField m_name;
        public UI_TalkItemText m_Text;
        public GLoader m_Image;
        public GLoader m_Emoji;
        public UI_TalkItemHongbao m_Hongbao;
        public UI_TalkItemLink m_Link;
        public UI_TalkItemSystem m_System;
        public UI_TalkItemHead m_head;
        public Transition t_init;
        public Transition t_flip;

        /// <summary>
        /// Horizontal padding added on each side of a single-line text when the bubble is shrunk to
        /// fit it.
        /// </summary>
        private const float addAlignTextLeft = 18f; 
    
        private const float addAlignTextRight = 18f;

        /// <summary>
        /// Gaps added below each content kind when the row height is computed. For example, a text
        /// row ends 18 units under its bubble and a system row 10 units under its card.
        /// </summary>
        private const float addMargenText = 18f;

        private const float addMargenImage = 18f;

        private const float addMargenHongbao = 12f;

        private const float addMargenEmoji = 18f;

        private const float addMargenLink = 18f;

        private const float addMargenSystem = 10f;


        /// <summary>
        /// Index passed to SetChat. The click handlers read this field at click time rather than
        /// when they are registered, so a refilled row reports its current index.
        /// </summary>
        private int clickIndex;
        private ChatMessage chat;
        /// <summary>
        /// The row height counts 57 units above the text bubble, and the bubble gets 17 units above
        /// and 15 below the text.
        /// </summary>
        private const float textY = 57;
        private const float textTop = 17;
        private const float textBottom = 15;
        /// <summary>
        /// Design width of the text bubble, read in ConstructFromXML. ParseText resets the bubble
        /// to this width before it may shrink it for short text.
        /// </summary>
        private float textBgWidth;

        /// <summary>
        /// msg.type selects both the controller page and the parse method, and msg.msg must be the
        /// matching ChatMessage subclass or that method's cast throws.
        /// </summary>
        public void SetChat(ChatMessage msg , int index)
        {
            chat = msg;
            clickIndex = index;
            // Controller pages count from zero, so the type value is used minus one: a type whose
            // value is 1 selects page 0.
            c_type.SetSelectedIndex((int)chat.type - 1);
            // Direction and sender are set before the content. A type outside the six cases leaves
            // the content and height from any earlier fill unchanged.
            SetFlip();
            switch(chat.type)
            {
                case ChatType.Text:
                    ParseText();
                    break;
                case ChatType.Image:
                    ParseImage();
                    break;
                case ChatType.Emoji:
                    ParseEmoji();
                    break;
                case ChatType.Hongbao:
                    ParseHongbao();
                    break;
                case ChatType.Link:
                    ParseLink();
                    break;
                case ChatType.System:
                    ParseSystem();
                    break;  
            }
        }

        private void SetFlip()
        {
            // System rows skip the head, the name and all transitions.
            if( chat.type == ChatType.System ){return;}
            SetUser();
            // When true, the mirrored transition plays and the name aligns right; when false, the
            // initial transition plays and the name aligns left.
            var isPlayer = ChatMsgHelper.IsRoleCommon(chat);
            if(isPlayer){
                t_flip.Play();
                m_name.align = AlignType.Right;
            }
            else{
                t_init.Play();
                m_name.align = AlignType.Left;
            }

            // Only text, Hongbao and link bubbles have their own transitions here. Image and emoji
            // rows rely on the row-level transition above.
            switch(chat.type)
            {
                case ChatType.Text:
                    if(isPlayer){
                        m_Text.t_flip.Play();
                    }
                    else{
                        m_Text.t_init.Play();
                    }
                    
                    break;
                case ChatType.Hongbao:
                    if(isPlayer){
                        m_Hongbao.t_flip.Play();
                    }
                    else{
                        m_Hongbao.t_init.Play();
                    }
                    
                    break;
                case ChatType.Link:
                     if(isPlayer){
                        m_Link.t_flip.Play();
                    }
                    else{
                        m_Link.t_init.Play();
                    }
                    break;
            }
        }

        private void SetUser()
        {
            // Both the head picture and the display name are derived from the message by
            // ChatMsgHelper.
            ChatMsgHelper.LoadWechatHead(chat,m_head.m_loader);
            m_name.text = ChatMsgHelper.LoadWechatName(chat);
        }

        private void ParseText()
        {
            var data = (ChatMessageText)chat.msg;

            

            var image =m_Text.m_bg.asImage;
            var text = m_Text.m_text.asTextField;
            text.text = ChatMsgHelper.GetChatText(data);
            // Worked example: text 40 units tall gives a bubble of 17 + 40 + 15 = 72. With scaleY
            // 2 the image height is set to 36, so it still spans 72 once scaled, and the row
            // becomes 57 + 72 + 18 = 147.
            var newHeight = textTop + text.height + textBottom;
            image.height = newHeight/image.scaleY;
            height = textY + newHeight + addMargenText;
            // Alignment is reset to left on every fill, and only a single-line message for which
            // IsRoleCommon is true switches to right.
            text.align = AlignType.Left;
            // Only single-line text shrinks the bubble to its width; multi-line text keeps the
            // full bubble width, restored here because rows are reused.
            image.width = textBgWidth;
            if(text.textLines<2)
            {
                // With textWidth 100 the width becomes (18 + 100 + 18) / 1 = 136 at scale ±1. Abs
                // keeps the width positive when scaleX is negative.
                image.width = (addAlignTextLeft +text.textWidth + addAlignTextRight)/Mathf.Abs(image.scaleX);
                if(ChatMsgHelper.IsRoleCommon(this.chat))
                {
                    text.align = AlignType.Right;
                }
            }
        }

        private void ParseImage()
        {
            ChatMessageImage data = (ChatMessageImage)chat.msg;
            m_Image.texture =  Global.GetNTextureImage(data.image);
            // Height reaches the loader's bottom plus 18; a loader at y 60 with height 200 gives
            // 278.
            height = m_Image.y+ m_Image.height + addMargenImage;
        }

        private void ParseHongbao()
        {
            ChatMessageHongbao data = (ChatMessageHongbao)chat.msg;
            // Page 1 when the Hongbao is already claimed and page 0 otherwise. A claimed one also
            // shows a fixed string in place of its subtitle.
            m_Hongbao.c_type.SetSelectedIndex(data.getted?1:0);
            m_Hongbao.m_text1.text = data.title;
            m_Hongbao.m_text2.text = data.getted?"已领取":data.subTitle;
            height = m_Hongbao.y + m_Hongbao.height + addMargenHongbao;

            // Set replaces any earlier click callback, so refilling a reused row does not stack
            // handlers.
            m_Hongbao.m_click.onClick.Set(()=>
            {
                ChatInputHelper.ClickHongbao(clickIndex);
            });
            // The guide marker shows only while the Click_Hongbao tutorial is active, checked once
            // per fill.
            m_Hongbao.m_guide.visible = TutorialUtils.IsTutorialIn(TutorialType.Click_Hongbao);
        }

        private void ParseEmoji()
        {
            ChatMessageEmoji data = (ChatMessageEmoji)chat.msg;
            m_Emoji.texture = ChatMsgHelper.EmojiPoTexture(data.id);
            height = m_Emoji.y + m_Emoji.height + addMargenEmoji;
        }

        private void ParseLink()
        {
            ChatMessageLink data = (ChatMessageLink)chat.msg;
            m_Link.m_head.m_loader.texture = ChatMsgHelper.GetChatLinkHeadNTexture(data);
            // The title wraps the sender's name in fixed text, while the description, picture and
            // footer come straight from the link payload.
            m_Link.m_title.text ="来自" + ChatMsgHelper.UserPoName(data.user) + "的求助";
            m_Link.m_desc.text = data.title;
            m_Link.m_loader.texture = Global.GetNTextureLink(data.image);
            m_Link.m_bottom.text = data.subTitle;
            height = m_Link.y + m_Link.height + addMargenLink;
            m_Link.m_click.onClick.Set(()=>
            {
                 ChatInputHelper.ClickLink(clickIndex);
            });
            
            // The guide marker shows only while the Click_Link tutorial is active, checked once
            // per fill.
            m_Link.m_guide.visible = TutorialUtils.IsTutorialIn(TutorialType.Click_Link);
        }

        private void ParseSystem()
        {
            ChatMessageSystem data = (ChatMessageSystem)chat.msg;
            m_System.m_time.text = TimeUtil.UnixTimeYYYYMMDDHHMMSS(data.timestamp);
            // The icon address is built from the numeric type: a type value of 2 asks
            // ChatMsgHelper.URL for "Sign2".
            m_System.m_icon.url = ChatMsgHelper.URL("Sign" + (int)data.type);
            m_System.m_title.text =ChatMsgHelper.ChatSystemGetType(data);
            m_System.m_text_h1.text = ChatMsgHelper.ChatSystemTitle(data);
            m_System.m_text_c1.text = ChatMsgHelper.ChatSystemCenter(data);
            m_System.m_text_num.text = ChatMsgHelper.ChatSystemGetGold(data, false);
            m_System.m_text_bottom.text = ChatMsgHelper.ChatSystemSubTitle(data);

            // The claimed flag drives four visibilities. The red mark and both buttons show only
            // while unclaimed, and the claimed mark shows only after.
            m_System.m_red.visible = !data.getted;
            m_System.m_btn_normal.visible = !data.getted;
            m_System.m_btn_treble.visible = !data.getted;
            m_System.m_getted.visible = data.getted;
            // Handlers are installed only for unclaimed rows. The second argument tells
            // ClickSystem which button was pressed: false for the normal one and true for the
            // treble one.
            if(!data.getted)
            {
                m_System.m_btn_normal.onClick.Set(()=>
                {
                     ChatInputHelper.ClickSystem(clickIndex,false);
                });
                m_System.m_btn_treble.onClick.Set(()=>
                {
                     ChatInputHelper.ClickSystem(clickIndex,true);
                });
            }
            height = m_System.y + m_System.height + addMargenSystem;
        }


        
		public const string URL = "ui://sevmwa33lxd22m";

		public static UI_TalkItem CreateInstance()
		{
			return (UI_TalkItem)UIPackage.CreateObject("Chat","TalkItem");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			c_type = GetControllerAt(0);
			m_name = (GTextField)GetChildAt(0);
			m_Text = (UI_TalkItemText)GetChildAt(1);
			// Captured once from the package design, before any ParseText call can shrink the
			// bubble, so that later fills can restore its full width; m_Text must already be
			// assigned above.
			textBgWidth = m_Text.m_bg.width;
			m_Image = (GLoader)GetChildAt(2);
			m_Emoji = (GLoader)GetChildAt(3);
			m_Hongbao = (UI_TalkItemHongbao)GetChildAt(4);
			m_Link = (UI_TalkItemLink)GetChildAt(5);
			m_System = (UI_TalkItemSystem)GetChildAt(6);
			m_head = (UI_TalkItemHead)GetChildAt(7);
			// SetFlip plays transition 1 when IsRoleCommon is true and transition 0 otherwise.
			t_init = GetTransitionAt(0);
			t_flip = GetTransitionAt(1);
		}
        public override void Dispose()
        {
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }
    }
}
