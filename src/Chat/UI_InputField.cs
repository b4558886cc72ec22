/** This is a generated file. **/

namespace Chat
{
	/// <summary>
	/// The input area, holding three panels: the edit bar, the emoji list and the task buttons,
	/// each its own component type.
	/// </summary>
	public class UI_InputField: FairyGUI.GComponent
	{
		public const string URL = "ui://sevmwa33t7xj10";

		public UI_InputFieldEdit m_edit;
		public UI_InputFieldEmoji m_emoji;
		public UI_InputFieldTask m_task;
		public static UI_InputField CreateInstance()
		{
			return (UI_InputField)FairyGUI.UIPackage.CreateObject("Chat", "InputField");
		}

		public UI_InputField()
		{
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Children 1 to 3 are bound by position and child 0 is left unbound; a child of
			// another type at these indices throws on the cast.
			m_edit = (UI_InputFieldEdit)GetChildAt(1);
			m_emoji = (UI_InputFieldEmoji)GetChildAt(2);
			m_task = (UI_InputFieldTask)GetChildAt(3);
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
