// Stand-in for the Unity engine: UnityEngine.UI.Text (the string shown).
namespace UnityEngine.UI
{
	public class Text : MaskableGraphic
	{
		string m_Text = "";
		int m_FontSize = 14;
		bool m_SupportRichText = true;

		public Text() { }

		public virtual string text { get { return m_Text; } set { m_Text = value ?? ""; } }
		public int fontSize { get { return m_FontSize; } set { m_FontSize = value; } }
		public bool supportRichText { get { return m_SupportRichText; } set { m_SupportRichText = value; } }
	}
}
