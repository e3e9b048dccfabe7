/*
 * Drives a step-by-step iGUI screen flow in which one container of buttons is visible at a time
 * and image1 shows a texture loaded from Resources for the current step. layout runs first in
 * Start and picks iosGen from the screen width, and every later texture path includes it. Forward
 * buttons call navigation, which hides one container, swaps the image and shows the next
 * container. button3 works out the current step from which container is enabled and calls
 * backNavigation. Choices kept in diluicao, seringa and consenso pick the texture paths for later
 * steps, and bDoses and bFaces mark when a chart fills image1 with no container shown.
 */
using UnityEngine;
using iGUI;

public class iGUICode_500U : MonoBehaviour {
	[HideInInspector]
	public iGUIContainer container10;
	[HideInInspector]
	public iGUIContainer container9;
	[HideInInspector]
	public iGUIContainer container8;
	[HideInInspector]
	public iGUIContainer container7;
	[HideInInspector]
	public iGUIContainer container6;
	[HideInInspector]
	public iGUIContainer container5;
	[HideInInspector]
	public iGUIContainer container4;
	[HideInInspector]
	public iGUIButton button20;
	[HideInInspector]
	public iGUIButton button19;
	[HideInInspector]
	public iGUIButton button18;
	[HideInInspector]
	public iGUIButton button17;
	[HideInInspector]
	public iGUIButton button16;
	[HideInInspector]
	public iGUIButton button15;
	[HideInInspector]
	public iGUIButton button14;
	[HideInInspector]
	public iGUIButton button13;
	[HideInInspector]
	public iGUIButton button12;
	[HideInInspector]
	public iGUIButton button11;
	[HideInInspector]
	public iGUIButton button10;
	[HideInInspector]
	public iGUIButton button9;
	[HideInInspector]
	public iGUIButton button8;
	[HideInInspector]
	public iGUIButton button7;
	[HideInInspector]
	public iGUIButton button6;
	[HideInInspector]
	public iGUIButton button5;
	[HideInInspector]
	public iGUIButton button4;
	[HideInInspector]
	public iGUIButton button3;
	[HideInInspector]
	public iGUIButton button2;
	[HideInInspector]
	public iGUIButton button1;
	[HideInInspector]
	public iGUIContainer container3;
	[HideInInspector]
	public iGUIContainer container2;
	[HideInInspector]
	public iGUIImage image2;
	[HideInInspector]
	public iGUIContainer container1;
	[HideInInspector]
	public iGUIImage image1;
	[HideInInspector]
	public iGUIRoot root1;
	/// <summary>
	/// Syringe choice, 1 to 4, set by button9 and button10 from diluicao; it names the
	/// 500u_&lt;seringa&gt; image and picks the a1 or a2 chart set in doses.
	/// </summary>
	int seringa;
	/// <summary>
	/// Set to 1 or 2 by button7 or button8; while it is still 0, button9 and button10 leave seringa
	/// unchanged.
	/// </summary>
	int diluicao;
	/// <summary>
	/// 1 picks the superior set and 2 the inferior set, both for the container10 image and for the
	/// face charts loaded by faces.
	/// </summary>
	int consenso;
	/// <summary>
	/// True while a face chart from faces is shown with container10 hidden; button3 uses it to
	/// return to container10, and backNavigation(10) clears it.
	/// </summary>
	bool bFaces;
	/// <summary>
	/// True while a dose chart from doses is shown with container8 hidden; button3 uses it to
	/// return to container8, and backNavigation(7) clears it.
	/// </summary>
	bool bDoses;
	/// <summary>
	/// Resolution folder name, "0" or "2", set by layout and inserted into every texture path;
	/// being static, it is shared by all instances of the class.
	/// </summary>
	static string iosGen;
	static iGUICode_500U instance;
	void Awake() {
		// Keeps the most recently awakened instance for getInstance; a later Awake replaces it.
		instance = this;
	}
	public static iGUICode_500U getInstance() {
		return instance;
	}
	void Start () {
		// layout must run first because it sets iosGen, which the intro path below depends on.
		layout();
		image1.image = (Texture2D)Resources.Load("500U/" + iosGen + "/500u_intro");
	}
	public void button1_Click(iGUIButton caller) {
		navigation(1);
	}
	public void button2_Click(iGUIButton caller) {
		backNavigation(1);
	}
	public void button3_Click(iGUIButton caller) {
		// Branch order matters: containers are checked from the earliest step to the latest, and
		// the bFaces and bDoses flags are reached only when no container is enabled, which is the
		// state that faces and doses leave behind.
		if (container3.enabled) {
			backNavigation(1);
		}
		else if (container4.enabled) {
			backNavigation(2);
		}
		else if (container5.enabled) {
			backNavigation(3);
		}
		else if (container6.enabled) {
			backNavigation(4);
		}
		else if (container7.enabled) {
			backNavigation(5);
		}
		else if (container8.enabled) {
			backNavigation(6);
		}
		else if (container9.enabled) {
			// container9 is entered from container4 through navigation(6), so backNavigation(8)
			// returns to container4 rather than to container8.
			backNavigation(8);
		}
		else if (container10.enabled) {
			backNavigation(9);
		}
		else if (!container10.enabled && bFaces) {
			backNavigation(10);
		}
		else if (!container8.enabled && bDoses) {
			backNavigation(7);
		}
	}
	public void button4_Click(iGUIButton caller) {
		// Stores the leaflet choice, which the leaflet scene reads back, and then loads scene
		// index 3.
		PlayerPrefs.SetInt("bula", 1);
		Application.LoadLevel(3);
	}
	public void button5_Click(iGUIButton caller) {
		navigation(2);
	}
	public void button6_Click(iGUIButton caller) {
		navigation(6);
	}
	public void button7_Click(iGUIButton caller) {
		diluicao = 1;
		navigation(3);
	}
	public void button8_Click(iGUIButton caller) {
		diluicao = 2;
		navigation(3);
	}
	public void button9_Click(iGUIButton caller) {
		// Worked values: diluicao 1 gives seringa 1 here and 3 in button10, and diluicao 2 gives 2
		// here and 4 there. With diluicao 2 and button10, navigation(4) then loads
		// "500U/<iosGen>/500u_4".
		if(diluicao == 1) {
			seringa = 1;
		}
		else if(diluicao == 2) {
			seringa = 2;
		}
		navigation(4);
	}
	public void button10_Click(iGUIButton caller) {
		if(diluicao == 1) {
			seringa = 3;
		}
		else if(diluicao == 2) {
			seringa = 4;
		}
		navigation(4);
	}
	public void button11_Click(iGUIButton caller) {
		navigation(5);
	}
	public void button12_Click(iGUIButton caller) {
		// button12 to button15 pass 1 to 4 as the chart number.
		doses(1);
	}
	public void button13_Click(iGUIButton caller) {
		doses(2);
	}
	public void button14_Click(iGUIButton caller) {
		doses(3);
	}
	public void button15_Click(iGUIButton caller) {
		doses(4);
	}
	public void button16_Click(iGUIButton caller) {
		// consenso is stored before navigating, so that faces and backNavigation(10) can later
		// pick the superior or inferior set.
		consenso = 1;
		navigation(7);
	}
	public void button17_Click(iGUIButton caller) {
		consenso = 2;
		navigation(8);
	}
	public void button18_Click(iGUIButton caller) {
		faces(1);
	}
	public void button19_Click(iGUIButton caller) {
		faces(2);
	}
	public void button20_Click(iGUIButton caller) {
		faces(3);
	}
	/// <summary>
	/// Each case hides the current container, loads the image for the next step and shows the next
	/// container. Case 6 branches from container4 instead of container5, and cases 7 and 8 both
	/// lead to container10.
	/// </summary>
	void navigation(int menu) {
		switch (menu) {
			case 1:
			container3.setEnabled(false);
			image1.image = (Texture2D)Resources.Load("500U/" + iosGen + "/500u_selecione");
			container4.setEnabled(true);
			break;
			case 2:
			container4.setEnabled(false);
			image1.image = (Texture2D)Resources.Load("500U/" + iosGen + "/500u_perfil");
			container5.setEnabled(true);
			break;
			case 3:
			container5.setEnabled(false);
			image1.image = (Texture2D)Resources.Load("500U/" + iosGen + "/500u_diluicao");
			container6.setEnabled(true);
			break;
			case 4:
			container6.setEnabled(false);
			image1.image = (Texture2D)Resources.Load("500U/" + iosGen + "/500u_" + seringa);
			container7.setEnabled(true);
			break;
			case 5:
			container7.setEnabled(false);
			image1.image = (Texture2D)Resources.Load("500U/" + iosGen + "/500u_seringa");
			container8.setEnabled(true);
			break;
			case 6:
			container4.setEnabled(false);
			image1.image = (Texture2D)Resources.Load("500U/" + iosGen + "/500u_internacional");
			container9.setEnabled(true);
			break;
			case 7:
			// container10 is shared by both consensus sets, so its three button labels are
			// rewritten every time it is entered.
			button18.label.text = "Glabela";
			button19.label.text = "Frontal";
			button20.label.text = "Periorbicular";
			container9.setEnabled(false);
			image1.image = (Texture2D)Resources.Load("500U/" + iosGen + "/500u_consenso_superior");
			container10.setEnabled(true);
			break;
			case 8:
			button18.label.text = "Rugas Nasais";
			button19.label.text = "Rugas Periorais";
			// The longer two-line label is used only when the asset set is not "2".
			if(iosGen == "2") {
				button20.label.text = "Elevação de Sobrancelha";
			}
			else {
				button20.label.text = "Depressor do ângulo da boca" + System.Environment.NewLine + "e Mentoniano";
			}
			container9.setEnabled(false);
			image1.image = (Texture2D)Resources.Load("500U/" + iosGen + "/500u_consenso_inferior");
			container10.setEnabled(true);
			break;
		}
	}
	void backNavigation(int back) {
		// Releases assets that are no longer referenced after earlier image swaps, before the next
		// load.
		Resources.UnloadUnusedAssets();
		// Reassigns the button1 and button18 fonts from Resources on every back step.
		loadFonts();
		switch (back) {
			case 1:
			// Sets "voltar" to 1 and leaves for scene 0; case 1 is reached from button2, and from
			// button3 on the first step.
			PlayerPrefs.SetInt("voltar", 1);
			Application.LoadLevel(0);
			break;
			case 2:
			container4.setEnabled(false);
			image1.image = (Texture2D)Resources.Load("500U/" + iosGen + "/500u_intro");
			container3.setEnabled(true);
			break;
			case 3:
			container5.setEnabled(false);
			image1.image = (Texture2D)Resources.Load("500U/" + iosGen + "/500u_selecione");
			container4.setEnabled(true);
			break;
			case 4:
			container6.setEnabled(false);
			image1.image = (Texture2D)Resources.Load("500U/" + iosGen + "/500u_perfil");
			container5.setEnabled(true);
			break;
			case 5:
			container7.setEnabled(false);
			image1.image = (Texture2D)Resources.Load("500U/" + iosGen + "/500u_diluicao");
			container6.setEnabled(true);
			break;
			case 6:
			container8.setEnabled(false);
			// Rebuilds the 500u_<seringa> path from the stored seringa, so going back shows the
			// same syringe image that navigation(4) showed.
			image1.image = (Texture2D)Resources.Load("500U/" + iosGen + "/500u_" + seringa);
			container7.setEnabled(true);
			break;
			case 7:
			// The dose chart was drawn on image1 with no container shown, so going back only
			// re-enables container8, restores its image and clears bDoses.
			container8.setEnabled(true);
			image1.image = (Texture2D)Resources.Load("500U/" + iosGen + "/500u_seringa");
			bDoses = false;
			break;
			case 8:
			container9.setEnabled(false);
			image1.image = (Texture2D)Resources.Load("500U/" + iosGen + "/500u_selecione");
			container4.setEnabled(true);
			break;
			case 9:
			container10.setEnabled(false);
			image1.image = (Texture2D)Resources.Load("500U/" + iosGen + "/500u_internacional");
			container9.setEnabled(true);
			break;
			case 10:
			container10.setEnabled(true);
			// consenso 1 or 2 chooses which list image returns with container10.
			if(consenso == 1) {
				image1.image = (Texture2D)Resources.Load("500U/" + iosGen + "/500u_consenso_superior");
			}
			else if(consenso == 2) {
				image1.image = (Texture2D)Resources.Load("500U/" + iosGen + "/500u_consenso_inferior");
			}
			bFaces = false;
			break;
		}
	}
	/// <summary>
	/// button is 1..4 and becomes the "s" suffix. Syringes 1 and 2 share the "a1" charts and 3 and
	/// 4 share "a2", so the folder comes from diluicao alone. For example, seringa 4 with diluicao
	/// 2 and button 4 loads "500U/doses_2_5_1/&lt;iosGen&gt;/a2_s4".
	/// </summary>
	void doses(int button) {
		// Hiding container8 and setting bDoses leaves no container enabled, so button3 reaches its
		// bDoses branch, and backNavigation(7) restores container8.
		container8.setEnabled(false);
		bDoses = true;
		switch (seringa) {
			case 1:
			if(diluicao == 1) {
				image1.image = (Texture2D)Resources.Load("500U/doses_3_1/" + iosGen + "/a1_s" + button);
			}
			else if(diluicao == 2) {
				image1.image = (Texture2D)Resources.Load("500U/doses_2_5_1/" + iosGen + "/a1_s" + button);
			}
			break;
			case 2:
			if(diluicao == 1) {
				image1.image = (Texture2D)Resources.Load("500U/doses_3_1/" + iosGen + "/a1_s" + button);
			}
			else if(diluicao == 2) {
				image1.image = (Texture2D)Resources.Load("500U/doses_2_5_1/" + iosGen + "/a1_s" + button);
			}
			break;
			case 3:
			if(diluicao == 1) {
				image1.image = (Texture2D)Resources.Load("500U/doses_3_1/" + iosGen + "/a2_s" + button);
			}
			else if(diluicao == 2) {
				image1.image = (Texture2D)Resources.Load("500U/doses_2_5_1/" + iosGen + "/a2_s" + button);
			}
			break;
			case 4:
			if(diluicao == 1) {
				image1.image = (Texture2D)Resources.Load("500U/doses_3_1/" + iosGen + "/a2_s" + button);
			}
			else if(diluicao == 2) {
				image1.image = (Texture2D)Resources.Load("500U/doses_2_5_1/" + iosGen + "/a2_s" + button);
			}
			break;
		}
	}
	void faces(int button) {
		// Hiding container10 and setting bFaces lets button3 find its way back. consenso picks the
		// folder and the button number (1 to 3) is the file name; for example, consenso 2 with
		// button 3 loads "500U/inferior/<iosGen>/3".
		container10.setEnabled(false);
		bFaces = true;
		switch (button) {
			case 1:
			if(consenso == 1) {
				image1.image = (Texture2D)Resources.Load("500U/superior/" + iosGen + "/1");
			}
			else if(consenso == 2) {
				image1.image = (Texture2D)Resources.Load("500U/inferior/" + iosGen + "/1");
			}
			break;
			case 2:
			if(consenso == 1) {
				image1.image = (Texture2D)Resources.Load("500U/superior/" + iosGen + "/2");
			}
			else if(consenso == 2) {
				image1.image = (Texture2D)Resources.Load("500U/inferior/" + iosGen + "/2");
			}
			break;
			case 3:
			if(consenso == 1) {
				image1.image = (Texture2D)Resources.Load("500U/superior/" + iosGen + "/3");
			}
			else if(consenso == 2) {
				image1.image = (Texture2D)Resources.Load("500U/inferior/" + iosGen + "/3");
			}
			break;
		}
	}
	void loadFonts() {
		// Loads two fonts by name from Resources into the button1 and button18 styles.
		button1.style.font = (Font)Resources.Load("fonts/Gotham-Medium");
		button18.style.font = (Font)Resources.Load("fonts/Gotham-Book");
	}
	void layout() {
		// The width bands are below 480, 480 up to 799, and 800 or more. Only the middle band uses
		// asset set "2"; both of the others use "0", with different positions.
		if(Screen.width < 480) {
			iosGen = "0";
			// In the smallest band only, image1 starts at 0.07 with height 0.9, and buttons 9 to
			// 17 are not repositioned.
			image1.setPositionAndSize(new Rect(0f, 0.07f, 1f, 0.9f));
			container1.setPositionAndSize(new Rect(0f, 0f, 1f, 0.1f));
			container2.setPositionAndSize(new Rect(0f, 1f, 1f, 0.18f));
			button18.setPositionAndSize(new Rect(0.5f, 0.431f, 1f, 0.11f));
			button19.setPositionAndSize(new Rect(0.5f, 0.563f, 1f, 0.11f));
			button20.setPositionAndSize(new Rect(0.5f, 0.695f, 1f, 0.11f));
			// All three bands set the same left padding of 70 on the three face buttons.
			button18.style.padding.left = 70;
			button19.style.padding.left = 70;
			button20.style.padding.left = 70;
			button5.setPositionAndSize(new Rect(0.5f, 0.53f, 0.48f, 0.074f));
			button6.setPositionAndSize(new Rect(0.5f, 0.7f, 0.48f, 0.074f));
			button7.setPositionAndSize(new Rect(0.19f, 0.54f, 0.34f, 0.054f));
			button8.setPositionAndSize(new Rect(0.19f, 0.71f, 0.34f, 0.054f));
		}
		else if(Screen.width >= 480 && Screen.width < 800) {
			iosGen = "2";
			// The middle band leaves image1 where it already is, but positions buttons 9 to 17.
			container1.setPositionAndSize(new Rect(0f, 0f, 1f, 0.09f));
			container2.setPositionAndSize(new Rect(0f, 1f, 1f, 0.16f));
			button5.setPositionAndSize(new Rect(0.5f, 0.495f, 0.48f, 0.074f));
			button6.setPositionAndSize(new Rect(0.5f, 0.725f, 0.48f, 0.074f));
			button7.setPositionAndSize(new Rect(0.19f, 0.52f, 0.34f, 0.054f));
			button8.setPositionAndSize(new Rect(0.19f, 0.73f, 0.34f, 0.054f));
			button9.setPositionAndSize(new Rect(0.5f, 0.473f, 0.61f, 0.096f));
			button10.setPositionAndSize(new Rect(0.5f, 0.615f, 0.61f, 0.096f));
			button11.setPositionAndSize(new Rect(0.5f, 0.6f, 0.61f, 0.096f));
			button12.setPositionAndSize(new Rect(0.5f, 0.363f, 0.55f, 0.085f));
			button13.setPositionAndSize(new Rect(0.5f, 0.478f, 0.55f, 0.085f));
			button14.setPositionAndSize(new Rect(0.5f, 0.59f, 0.55f, 0.085f));
			button15.setPositionAndSize(new Rect(0.5f, 0.699f, 0.55f, 0.085f));
			button16.setPositionAndSize(new Rect(0.5f, 0.473f, 0.61f, 0.096f));
			button17.setPositionAndSize(new Rect(0.5f, 0.615f, 0.61f, 0.096f));
			button18.setPositionAndSize(new Rect(1f, 0.349f, 1f, 0.088f));
			button19.setPositionAndSize(new Rect(1f, 0.458f, 1f, 0.088f));
			button20.setPositionAndSize(new Rect(1f, 0.5649f, 1f, 0.088f));
			button18.style.padding.left = 70;
			button19.style.padding.left = 70;
			button20.style.padding.left = 70;
		}
		else if(Screen.width >= 800) {
			iosGen = "0";
			// Here image1 starts at 0 with height 0.85, unlike in the smallest band.
			image1.setPositionAndSize(new Rect(0f, 0f, 1f, 0.85f));
			container1.setPositionAndSize(new Rect(0f, 0f, 1f, 0.09f));
			container2.setPositionAndSize(new Rect(0f, 1f, 1f, 0.16f));
			button5.setPositionAndSize(new Rect(0.5f, 0.495f, 0.48f, 0.074f));
			button6.setPositionAndSize(new Rect(0.5f, 0.655f, 0.48f, 0.074f));
			button7.setPositionAndSize(new Rect(0.19f, 0.5f, 0.34f, 0.054f));
			button8.setPositionAndSize(new Rect(0.19f, 0.661f, 0.34f, 0.054f));
			button9.setPositionAndSize(new Rect(0.5f, 0.473f, 0.61f, 0.096f));
			button10.setPositionAndSize(new Rect(0.5f, 0.615f, 0.61f, 0.096f));
			button11.setPositionAndSize(new Rect(0.5f, 0.6f, 0.61f, 0.096f));
			button12.setPositionAndSize(new Rect(0.5f, 0.363f, 0.55f, 0.085f));
			button13.setPositionAndSize(new Rect(0.5f, 0.478f, 0.55f, 0.085f));
			button14.setPositionAndSize(new Rect(0.5f, 0.59f, 0.55f, 0.085f));
			button15.setPositionAndSize(new Rect(0.5f, 0.699f, 0.55f, 0.085f));
			button16.setPositionAndSize(new Rect(0.5f, 0.473f, 0.61f, 0.096f));
			button17.setPositionAndSize(new Rect(0.5f, 0.615f, 0.61f, 0.096f));
			button18.setPositionAndSize(new Rect(1f, 0.396f, 1f, 0.103f));
			button19.setPositionAndSize(new Rect(1f, 0.518f, 1f, 0.103f));
			button20.setPositionAndSize(new Rect(1f, 0.642f, 1f, 0.103f));
			button18.style.padding.left = 70;
			button19.style.padding.left = 70;
			button20.style.padding.left = 70;
		}
	}
}
