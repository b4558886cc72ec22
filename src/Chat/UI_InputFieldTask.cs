/** This is a generated file. **/

namespace Chat
{
	/// <summary>
	/// The task panel: three buttons of the same UI_InputTaskItem type, told apart only by the
	/// field each is bound to.
	/// </summary>
	public class UI_InputFieldTask: FairyGUI.GComponent
	{
		public const string URL = "ui://sevmwa33t7xj1r";

		public UI_InputTaskItem m_sign;
		public UI_InputTaskItem m_like;
		public UI_InputTaskItem m_task;
		public static UI_InputFieldTask CreateInstance()
		{
			return (UI_InputFieldTask)FairyGUI.UIPackage.CreateObject("Chat", "InputFieldTask");
		}

		public UI_InputFieldTask()
		{
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Since all three share one type, swapping their order in the package would still cast
			// without error but bind sign, like and task to the wrong buttons.
			m_sign = (UI_InputTaskItem)GetChildAt(1);
			m_like = (UI_InputTaskItem)GetChildAt(2);
			m_task = (UI_InputTaskItem)GetChildAt(3);
		}

        public override void Dispose()
        {
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }
	}
}
