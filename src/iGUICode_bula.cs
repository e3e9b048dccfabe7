/*
 * Shows a leaflet screen whose text and artwork come from either the 500U or the 300U Resources
 * folders, chosen by the "bula" PlayerPrefs value that the calling scene writes before loading
 * this scene. Start runs layout first to set iosGen from the screen width, then color loads the
 * text into label1 and the textures for the bars, the main image and both buttons. The same stored
 * value is kept in current and reused as the scene index that the back button loads, while the
 * home button always loads scene 0.
 */
using UnityEngine;
using iGUI;

public class iGUICode_bula : MonoBehaviour {
	[HideInInspector]
	public iGUIImage image4;
	[HideInInspector]
	public iGUILabel label1;
	[HideInInspector]
	public iGUIListBox listBox1;
	[HideInInspector]
	public iGUIContainer container3;
	[HideInInspector]
	public iGUIButton button2;
	[HideInInspector]
	public iGUIButton button1;
	[HideInInspector]
	public iGUIImage image3;
	[HideInInspector]
	public iGUIImage image2;
	[HideInInspector]
	public iGUIContainer container2;
	[HideInInspector]
	public iGUIContainer container1;
	[HideInInspector]
	public iGUIImage image1;
	[HideInInspector]
	public iGUIRoot root1;
	/// <summary>
	/// Replaced by the loaded text asset in color; for values other than 1 or 2 it stays as
	/// created.
	/// </summary>
	TextAsset txtBula = new TextAsset();
	/// <summary>
	/// Value read from "bula"; it both selects the asset set and is the scene index that button2
	/// loads.
	/// </summary>
	int current;
	static string iosGen;
	static iGUICode_bula instance;
	void Awake() {
		instance = this;
	}
	public static iGUICode_bula getInstance() {
		return instance;
	}
	void Start () {
		layout();
		// GetInt returns 0 when the key was never set; in that case color loads nothing and
		// button2 would load scene 0.
		current = PlayerPrefs.GetInt("bula");
		color(current);
	}
	void color(int bula) {
		// Case 1 uses 500U paths and case 2 uses 300U paths. For example, value 2 on a
		// 600-pixel-wide screen gives iosGen "2", so image1 loads "300U/2/300u_bula".
		switch (bula) {
		case 1:
			txtBula = (TextAsset)Resources.Load("500U/bula");
			label1.label.text = txtBula.text;
			image1.image = (Texture2D)Resources.Load("500U/"+ iosGen +"/500u_bula");
			image2.image = (Texture2D)Resources.Load("500U/ui/menu_bar");
			image3.image = (Texture2D)Resources.Load("500U/ui/bottom_bar");
			button1.style.normal.background = (Texture2D)Resources.Load("500U/ui/btn_home_normal");
			button1.style.active.background = (Texture2D)Resources.Load("500U/ui/btn_home_pressed");
			button1.style.hover.background = (Texture2D)Resources.Load("500U/ui/btn_home_pressed");
			button2.style.normal.background = (Texture2D)Resources.Load("500U/ui/btn_back_normal");
			button2.style.active.background = (Texture2D)Resources.Load("500U/ui/btn_back_pressed");
			button2.style.hover.background = (Texture2D)Resources.Load("500U/ui/btn_back_pressed");
			break;
		case 2:
			txtBula = (TextAsset)Resources.Load("300U/bula");
			label1.label.text = txtBula.text;
			image1.image = (Texture2D)Resources.Load("300U/"+ iosGen +"/300u_bula");
			image2.image = (Texture2D)Resources.Load("300U/ui/bar_top");
			image3.image = (Texture2D)Resources.Load("300U/ui/bar_bottom");
			button1.style.normal.background = (Texture2D)Resources.Load("300U/ui/btn_home_normal");
			button1.style.active.background = (Texture2D)Resources.Load("300U/ui/btn_home_pressed");
			button1.style.hover.background = (Texture2D)Resources.Load("300U/ui/btn_home_pressed");
			button2.style.normal.background = (Texture2D)Resources.Load("300U/ui/btn_back_normal");
			button2.style.active.background = (Texture2D)Resources.Load("300U/ui/btn_back_pressed");
			button2.style.hover.background = (Texture2D)Resources.Load("300U/ui/btn_back_pressed");
			break;
		}
	}
	public void button1_Click(iGUIButton caller) {
		// Both buttons set "voltar" to 1 before leaving, as the 500U back navigation does.
		PlayerPrefs.SetInt("voltar", 1);
		Application.LoadLevel(0);
	}
	public void button2_Click(iGUIButton caller) {
		PlayerPrefs.SetInt("voltar", 1);
		Application.LoadLevel(current);
	}
	void layout() {
		// Same width bands and iosGen values as the 500U screen; only the smallest and the largest
		// bands move image1.
		if(Screen.width < 480) {
			iosGen = "0";
			image1.setPositionAndSize(new Rect(0f, 0.07f, 1f, 0.9f));
			container1.setPositionAndSize(new Rect(0f, 0f, 1f, 0.1f));
			container2.setPositionAndSize(new Rect(0f, 1f, 1f, 0.18f));
		}
		else if(Screen.width >= 480 && Screen.width < 800) {
			iosGen = "2";
			container1.setPositionAndSize(new Rect(0f, 0f, 1f, 0.09f));
			container2.setPositionAndSize(new Rect(0f, 1f, 1f, 0.16f));
		}
		else if(Screen.width >= 800) {
			iosGen = "0";
			image1.setPositionAndSize(new Rect(0f, 0.15f, 1f, 0.9f));
			container1.setPositionAndSize(new Rect(0f, 0f, 1f, 0.09f));
			container2.setPositionAndSize(new Rect(0f, 1f, 1f, 0.16f));
		}
	}
}
