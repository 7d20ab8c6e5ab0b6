using UnityEngine;

public class HamberPosCheck : MonoBehaviour {
	
	public UILabel label;
	public UIFont font;
	
	// Use this for initialization
	void Start () {
	
		
	}
	
	// Update is called once per frame
	void Update () {
		// Everything through the first ']' is skipped; with no ']', IndexOf gives -1 and the whole
		// text is measured.
		string str = label.text.Substring(label.text.IndexOf (']')+1);
		// Places this object 30 units past half the scaled printed width.
		transform.localPosition = new Vector3 (label.transform.localPosition.x+0.5f*(font.CalculatePrintedSize(str,true,UIFont.SymbolStyle.None).x*transform.localScale.x)+30, transform.localPosition.y, transform.localPosition.z);
	}
}
