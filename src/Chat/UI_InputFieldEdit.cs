/** This is a generated file. **/

namespace Chat
{
	/// <summary>
	/// The edit bar: a text input with an emoji button and a send button beside it.
	/// </summary>
	public class UI_InputFieldEdit: FairyGUI.GComponent
	{
		public const string URL = "ui://sevmwa33t7xj1q";

		public FairyGUI.GTextInput m_input;
		public UI_InputEmoji m_btn_emoji;
		public UI_InputSend m_btn_send;
		public static UI_InputFieldEdit CreateInstance()
		{
			return (UI_InputFieldEdit)FairyGUI.UIPackage.CreateObject("Chat", "InputFieldEdit");
		}

		public UI_InputFieldEdit()
		{
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Child 0 is left unbound; the input, emoji button and send button must stay at
			// indices 1, 2 and 3 for these casts to succeed.
			m_input = (FairyGUI.GTextInput)GetChildAt(1);
			m_btn_emoji = (UI_InputEmoji)GetChildAt(2);
			m_btn_send = (UI_InputSend)GetChildAt(3);
		}

        /// <summary>
        /// Removes this component's observers from the default notification center before the base
        /// dispose.
        /// </summary>
        public override void Dispose()
        {
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }
	}
}
