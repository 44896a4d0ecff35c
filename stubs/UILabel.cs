// Stand-in for NGUI's UILabel (a text label widget); only the text is kept.
public class UILabel : UnityEngine.MonoBehaviour
{
	public string text = "";
}
