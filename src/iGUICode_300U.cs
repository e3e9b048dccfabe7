/*
 * Runs a step-by-step guide in one scene, in which a single large image (image1) changes as the
 * user moves through panels held in containers 3 to 10. Start calls layout to size the UI for the
 * screen width; layout also picks the asset folder iosGen that every Resources path uses, and
 * Start then shows the intro image. Forward buttons call navigation, which disables the current
 * container, loads a new image and enables the next container. On the way they record the choices
 * diluicao, seringa and consenso. doses and faces then hide the last panel to show a detail image,
 * and mark that state with bDoses or bFaces. The shared back button, button3, works out the
 * current step from which container is enabled or which flag is set, and calls backNavigation to
 * undo that step; from the first panel it leaves for scene 0.
 */
using UnityEngine;
using iGUI;

public class iGUICode_300U : MonoBehaviour
{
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
    /// Syringe code set by button9 or button10 from diluicao: 1 or 2 when diluicao is 1, 3 or 4
    /// when it is 2, and 0 until chosen. It is used in the "300u_" image name and in doses.
    /// </summary>
    private int seringa;
    /// <summary>
    /// Set to 1 by button7 or 2 by button8. While it is still 0, button9 and button10 leave seringa
    /// unchanged.
    /// </summary>
    private int diluicao;
    /// <summary>
    /// 1 from button16 (superior images) and 2 from button17 (inferior images). It picks the folder
    /// in faces and the image restored by backNavigation(10).
    /// </summary>
    private int consenso;
    /// <summary>
    /// True while a detail image from faces or doses is showing with its panel hidden. In that
    /// state no container is enabled, so these flags are all button3 can test.
    /// </summary>
    private bool bFaces = false, bDoses = false;
    /// <summary>
    /// Asset folder name chosen by layout from the screen width ("0" or "2"). Being static, it is
    /// shared by every instance and outlives a scene reload.
    /// </summary>
    private static string iosGen;
    /// <summary>
    /// The last instance whose Awake ran; it stays null until then.
    /// </summary>
    private static iGUICode_300U instance;

    void Awake()
    {
        instance = this;
    }
    /// <summary>
    /// Other scripts reach the component through this. Unity runs every Awake in a scene before any
    /// Start, so the reference is set by the time other Start methods run.
    /// </summary>
    public static iGUICode_300U getInstance(){
        return instance;
    }

    void Start()
    {      
        layout ();

        // layout must run first, because it sets the iosGen segment of this path.
        image1.image = (Texture2D)Resources.Load ("300U/" + iosGen + "/300u_intro");
    }


    /// <summary>
    /// Moves from the intro panel (container3) to container4.
    /// </summary>
    public void button1_Click(iGUIButton caller)
    {
        navigation (1);
    }

    /// <summary>
    /// Same as pressing back on the first panel: the scene is left for scene 0.
    /// </summary>
    public void button2_Click(iGUIButton caller)
    {
        backNavigation (1);
    }

    public void button3_Click(iGUIButton caller)
    {
        // The checks run in this order and the first enabled container wins. The codes passed are
        // not container numbers. For example, container9 passes 8, which returns to container4
        // because navigation(6) reached container9 from there, and container10 passes 9.
        if(container3.enabled){ 
            backNavigation(1);
        }else if(container4.enabled){
            backNavigation(2);
        }else if(container5.enabled){
            backNavigation(3);
        }else if(container6.enabled){
            backNavigation(4);
        }else if(container7.enabled){
            backNavigation(5);
        }else if(container8.enabled){
            backNavigation(6);
        }else if(container9.enabled){
            backNavigation(8);
        }else if(container10.enabled){
            // Reached only when containers 3 to 10 are all disabled, meaning a faces or doses
            // image is showing. bFaces is tested before bDoses.
            backNavigation(9);
        }else if(!container10.enabled && bFaces){
            backNavigation(10);
        }else if(!container8.enabled && bDoses){
            backNavigation(7);
        }
    }

    /// <summary>
    /// Stores 2 under the PlayerPrefs key bula and then loads scene 3. Unlike backNavigation, it
    /// does not unload assets first.
    /// </summary>
    public void button4_Click(iGUIButton caller)
    {
        PlayerPrefs.SetInt ("bula", 2);     
        Application.LoadLevel (3);


    }

    public void button5_Click(iGUIButton caller)
    {
        navigation (2);
    }

    /// <summary>
    /// Branches from container4 to container9, skipping the steps held in containers 5 to 8.
    /// </summary>
    public void button6_Click(iGUIButton caller)
    {
        navigation (6);
    }

    /// <summary>
    /// Records diluicao 1 before moving from container5 to container6; button8 does the same with
    /// 2.
    /// </summary>
    public void button7_Click(iGUIButton caller)
    {
        diluicao = 1;

        navigation (3);


    }

    public void button8_Click(iGUIButton caller)
    {
        diluicao = 2;
        navigation (3);

    }

    /// <summary>
    /// Derives seringa from diluicao: diluicao 1 gives 1 and diluicao 2 gives 3. button10 gives 2
    /// and 4 instead.
    /// </summary>
    public void button9_Click(iGUIButton caller)
    {
        if (diluicao == 1) {
            seringa = 1;
        } else if (diluicao == 2) {
            seringa = 3;
        }

        navigation (4);
    }

    public void button10_Click(iGUIButton caller)
    {
        if (diluicao == 1) {
            seringa = 2;
        } else if (diluicao == 2) {
            seringa = 4;
        }

        navigation (4);
    }

    public void button11_Click(iGUIButton caller)
    {
        navigation (5);
    }

    /// <summary>
    /// Buttons 12 to 15 pass dose numbers 1 to 4 to doses.
    /// </summary>
    public void button12_Click(iGUIButton caller)
    {
        doses (1);
    }

    public void button13_Click(iGUIButton caller)
    {
        doses (2);
    }

    public void button14_Click(iGUIButton caller)
    {
        doses (3);
    }

    public void button15_Click(iGUIButton caller)
    {
        doses (4);
    }

    /// <summary>
    /// consenso is set before navigating because faces and backNavigation(10) read it later to pick
    /// superior or inferior images.
    /// </summary>
    public void button16_Click(iGUIButton caller)
    {
        consenso = 1;
        navigation (7);
    }

    public void button17_Click(iGUIButton caller)
    {
        consenso = 2;
        navigation (8);
    }

    /// <summary>
    /// Buttons 18 to 20 show faces 1 to 3 of whichever set container10 was last labelled for.
    /// </summary>
    public void button18_Click(iGUIButton caller)
    {
        faces (1);
    }

    public void button19_Click(iGUIButton caller)
    {
        faces (2);
    }

    public void button20_Click(iGUIButton caller)
    {
        faces (3);
    }

    /// <summary>
    /// Each case disables one container, loads the image for the next step and enables that step's
    /// container. The menu number names a transition, not a container.
    /// </summary>
    private void navigation (int menu)
    {
        switch (menu) {
        case 1:

            container3.setEnabled (false);
            image1.image = (Texture2D)Resources.Load ("300U/" + iosGen + "/300u_selecione");
            container4.setEnabled (true);
            
                    
            break;

        case 2:

            container4.setEnabled (false);
            image1.image = (Texture2D)Resources.Load ("300U/" + iosGen + "/300u_perfil");
            container5.setEnabled (true);

                  

            break;

        case 3:

            container5.setEnabled (false);
            image1.image = (Texture2D)Resources.Load ("300U/" + iosGen + "/300u_diluicao");
            container6.setEnabled (true);
                   
           
            break;

        case 4:

            container6.setEnabled (false);
            // The image name is built from seringa. For example, seringa 3 with iosGen "2" loads
            // "300U/2/300u_3".
            image1.image = (Texture2D)Resources.Load ("300U/" + iosGen + "/300u_" + seringa);
            container7.setEnabled (true);                      
            break;

        case 5:

            // This syringe image is the one backNavigation(7) restores when leaving a dose image.
            container7.setEnabled (false);                
            image1.image = (Texture2D)Resources.Load ("300U/" + iosGen + "/300u_seringa");
            container8.setEnabled (true);                
            break;

        case 6:

            container4.setEnabled (false);                
            image1.image = (Texture2D)Resources.Load ("300U/" + iosGen + "/300u_internacional");
            container9.setEnabled (true);                
            break;

        // container10 serves both the superior and inferior sets, so the labels of button18 to
        // button20 are rewritten on each entry.
        case 7:
            button18.label.text = "Glabela";
            button19.label.text = "Frontal";
            button20.label.text = "Periorbicular";

            container9.setEnabled (false);                
            image1.image = (Texture2D)Resources.Load ("300U/" + iosGen + "/300u_consenso_superior");
            container10.setEnabled (true);                
            break;
        case 8:

            button18.label.text = "Rugas Nasais";
            button19.label.text = "Rugas Periorais";
            button20.label.text = "Depressor do ângulo da boca" + System.Environment.NewLine + "e Mentoniano";

            container9.setEnabled (false);                
            image1.image = (Texture2D)Resources.Load ("300U/" + iosGen + "/300u_consenso_inferior");
            container10.setEnabled (true);                
            break;
        }
              
    }

    /// <summary>
    /// Undoes the step given by the code that button3 chose. button2 also uses code 1 directly.
    /// </summary>
    private void backNavigation (int back)
    {
        // Every back step first unloads unreferenced assets and then reassigns the fonts of
        // button1 and button18 through loadFonts.
        Resources.UnloadUnusedAssets();
        loadFonts ();
        switch (back) {
        case 1:
            // The PlayerPrefs value is written before LoadLevel so that it persists past the scene
            // change.
            PlayerPrefs.SetInt ("voltar", 1);     
            Application.LoadLevel (0);
            break;

        case 2:

            container4.setEnabled (false);
            image1.image = (Texture2D)Resources.Load ("300U/" + iosGen + "/300u_intro");
            container3.setEnabled (true);
            break;

        case 3:

            container5.setEnabled (false);                
            image1.image = (Texture2D)Resources.Load ("300U/" + iosGen + "/300u_selecione");
            container4.setEnabled (true);                
            break;

        case 4:

            container6.setEnabled (false);                
            image1.image = (Texture2D)Resources.Load ("300U/" + iosGen + "/300u_perfil");
            container5.setEnabled (true);                
            break;

        case 5:

            container7.setEnabled (false);                
            image1.image = (Texture2D)Resources.Load ("300U/" + iosGen + "/300u_diluicao");
            container6.setEnabled (true);                
            break;

        case 6:

            container8.setEnabled (false);                
            image1.image = (Texture2D)Resources.Load ("300U/" + iosGen + "/300u_" + seringa);
            container7.setEnabled (true);                
            break;
        // Undoes doses: container8 was hidden rather than replaced, so it is only re-enabled. The
        // syringe image is restored and bDoses is cleared so that button3 stops treating a dose
        // image as showing.
        case 7:
            container8.setEnabled (true);                
            image1.image = (Texture2D)Resources.Load ("300U/" + iosGen + "/300u_seringa");
            bDoses = false;		
            break;

        // container9 is reached only from container4 through navigation(6), so back returns there
        // and not to container8.
        case 8:

            container9.setEnabled (false);                
            image1.image = (Texture2D)Resources.Load ("300U/" + iosGen + "/300u_selecione");
            container4.setEnabled (true);                
            break;
                                                             
        case 9:

            container10.setEnabled (false);                
            image1.image = (Texture2D)Resources.Load ("300U/" + iosGen + "/300u_internacional");
            container9.setEnabled (true);                
            break;

        // Undoes faces in the same way, restoring the image for consenso. If consenso is 0, image1
        // keeps the face image but the panel and flag are still reset.
        case 10:

            container10.setEnabled (true);
            if (consenso == 1) {
                image1.image = (Texture2D)Resources.Load ("300U/" + iosGen + "/300u_consenso_superior");
            } else if (consenso == 2) {
                image1.image = (Texture2D)Resources.Load ("300U/" + iosGen + "/300u_consenso_inferior");
            }
            bFaces = false;		                                                   
            break;
        }


    }

    /// <summary>
    /// Shows a dose image for button number 1 to 4 without enabling any new panel, so bDoses is the
    /// only marker of this state.
    /// </summary>
    void doses (int button)
    {
        container8.setEnabled (false);  
        bDoses = true;
        // Seringa 1 and 3 load "a1_s" files and 2 and 4 load "a2_s" files, with the folder picked
        // in each branch from diluicao. For example, seringa 3, diluicao 2 and button 4 give
        // "300U/doses_2_5_1/" + iosGen + "/a1_s4". If seringa or diluicao is 0, no image loads,
        // yet container8 is still hidden and bDoses set.
        switch (seringa) {
        case 1:
            if (diluicao == 1) {
                image1.image = (Texture2D)Resources.Load ("300U/doses_3_1/" + iosGen + "/a1_s" + button);
            } else if (diluicao == 2) {
                image1.image = (Texture2D)Resources.Load ("300U/doses_2_5_1/" + iosGen + "/a1_s" + button);
            }

            break;

        case 2:
            if (diluicao == 1) {
                image1.image = (Texture2D)Resources.Load ("300U/doses_3_1/" + iosGen + "/a2_s" + button);
            } else if (diluicao == 2) {
                image1.image = (Texture2D)Resources.Load ("300U/doses_3_1/" + iosGen + "/a2_s" + button);
            }
        
            break;

        case 3:
            if (diluicao == 1) {
                image1.image = (Texture2D)Resources.Load ("300U/doses_3_1/" + iosGen + "/a1_s" + button);
            } else if (diluicao == 2) {
                image1.image = (Texture2D)Resources.Load ("300U/doses_2_5_1/" + iosGen + "/a1_s" + button);
            }
        
            break;

        case 4:
            if (diluicao == 1) {
                image1.image = (Texture2D)Resources.Load ("300U/doses_3_1/" + iosGen + "/a2_s" + button);
            } else if (diluicao == 2) {
                image1.image = (Texture2D)Resources.Load ("300U/doses_2_5_1/" + iosGen + "/a2_s" + button);
            }
        
            break;
                                                             
        }

    }

    /// <summary>
    /// Shows face image 1 to 3, with the folder chosen by consenso. For example, consenso 2 and
    /// button 3 give "300U/inferior/" + iosGen + "/3". Any other button value leaves image1
    /// unchanged, but container10 is still hidden and bFaces set.
    /// </summary>
    void faces (int button)
    {
        container10.setEnabled (false);
        bFaces = true;
        switch (button) {
        case 1:
            if (consenso == 1) {
                image1.image = (Texture2D)Resources.Load ("300U/superior/" + iosGen + "/1");
            } else if (consenso == 2) {
                image1.image = (Texture2D)Resources.Load ("300U/inferior/" + iosGen + "/1");
            }
            break;
        case 2:
            if (consenso == 1) {
                image1.image = (Texture2D)Resources.Load ("300U/superior/" + iosGen + "/2");
            } else if (consenso == 2) {
                image1.image = (Texture2D)Resources.Load ("300U/inferior/" + iosGen + "/2");
            }
            break;
        case 3:
            if (consenso == 1) {
                image1.image = (Texture2D)Resources.Load ("300U/superior/" + iosGen + "/3");
            } else if (consenso == 2) {
                image1.image = (Texture2D)Resources.Load ("300U/inferior/" + iosGen + "/3");
            }
            break;            
        }
    }

    /// <summary>
    /// Loads two Gotham fonts from Resources/fonts into the styles of button1 and button18. It is
    /// called on every back step, after UnloadUnusedAssets.
    /// </summary>
    private void loadFonts ()
    {       
        button1.style.font = (Font)Resources.Load ("fonts/Gotham-Medium");
        button18.style.font = (Font)Resources.Load ("fonts/Gotham-Book");
    }



    /// <summary>
    /// Sizes the UI in three width bands: below 480, from 480 up to 799, and 800 or more. The 480
    /// to 799 band uses asset set "2", and the other two use "0". image1 is only resized in the
    /// narrowest and widest bands. button18 to button20 are placed at x = 1 in the 480 to 799 and
    /// 800+ bands, and at 0.5 in the narrowest.
    /// </summary>
    private void layout ()
    {
        // For example, width 640 falls in the middle band and sets iosGen "2", while 320 and 1024
        // both set "0", so those two bands share images and differ only in positions.
        if (Screen.width < 480) {
            iosGen = "0";
            image1.setPositionAndSize (new Rect (0, 0.07f, 1f, 0.9f));
            container1.setPositionAndSize (new Rect (0, 0, 1f, 0.1f));
            container2.setPositionAndSize (new Rect (0, 1f, 1f, 0.18f));

            // In this band only image1, containers 1 and 2, and buttons 5 to 8 and 18 to 20 are
            // repositioned; buttons 9 to 17 keep the placement they already have.
            button18.setPositionAndSize (new Rect (0.5f, 0.431f, 1f, 0.11f));
            button19.setPositionAndSize (new Rect (0.5f, 0.563f, 1f, 0.11f));
            button20.setPositionAndSize (new Rect (0.5f, 0.695f, 1f, 0.11f));

            // The same left padding of 70 is set on button18 to button20 in every band.
            button18.style.padding.left = 70;
            button19.style.padding.left = 70;
            button20.style.padding.left = 70;

            button5.setPositionAndSize (new Rect (0.5f, 0.53f, 0.48f, 0.074f));
            button6.setPositionAndSize (new Rect (0.5f, 0.7f, 0.48f, 0.074f));
            button7.setPositionAndSize (new Rect (0.19f, 0.54f, 0.34f, 0.054f));
            button8.setPositionAndSize (new Rect (0.19f, 0.71f, 0.34f, 0.054f));                       
        } else if (Screen.width >= 480 && Screen.width < 800) {
            iosGen = "2";
            container1.setPositionAndSize (new Rect (0, 0, 1f, 0.09f));
            container2.setPositionAndSize (new Rect (0, 1f, 1f, 0.16f));

            button5.setPositionAndSize (new Rect (0.5f, 0.495f, 0.48f, 0.074f));
            button6.setPositionAndSize (new Rect (0.5f, 0.725f, 0.48f, 0.074f));
            button7.setPositionAndSize (new Rect (0.19f, 0.52f, 0.34f, 0.054f));
            button8.setPositionAndSize (new Rect (0.19f, 0.73f, 0.34f, 0.054f));
            button9.setPositionAndSize (new Rect (0.5f, 0.473f, 0.61f, 0.096f));
            button10.setPositionAndSize (new Rect (0.5f, 0.615f, 0.61f, 0.096f));
            button11.setPositionAndSize (new Rect (0.5f, 0.6f, 0.61f, 0.096f));
            button12.setPositionAndSize (new Rect (0.5f, 0.363f, 0.55f, 0.085f));
            button13.setPositionAndSize (new Rect (0.5f, 0.478f, 0.55f, 0.085f));
            button14.setPositionAndSize (new Rect (0.5f, 0.59f, 0.55f, 0.085f));
            button15.setPositionAndSize (new Rect (0.5f, 0.699f, 0.55f, 0.085f));
            button16.setPositionAndSize (new Rect (0.5f, 0.473f, 0.61f, 0.096f));
            button17.setPositionAndSize (new Rect (0.5f, 0.615f, 0.61f, 0.096f));
            button18.setPositionAndSize (new Rect (1f, 0.349f, 1f, 0.088f));
            button19.setPositionAndSize (new Rect (1f, 0.458f, 1f, 0.088f));
            button20.setPositionAndSize (new Rect (1f, 0.5649f, 1f, 0.088f));

            button18.style.padding.left = 70;
            button19.style.padding.left = 70;
            button20.style.padding.left = 70;

        } else if (Screen.width >= 800) {
            // Shares asset folder "0" with the narrowest band but uses the middle band's
            // rectangles for buttons 9 to 17. It sets its own rectangles for buttons 5 to 8 and 18
            // to 20, and gives image1 y 0 and height 0.85.
            iosGen = "0";
            image1.setPositionAndSize (new Rect (0, 0, 1f, 0.85f));
            container1.setPositionAndSize (new Rect (0, 0, 1f, 0.09f));
            container2.setPositionAndSize (new Rect (0, 1f, 1f, 0.16f));

            button5.setPositionAndSize (new Rect (0.5f, 0.495f, 0.48f, 0.074f));
            button6.setPositionAndSize (new Rect (0.5f, 0.655f, 0.48f, 0.074f));
            button7.setPositionAndSize (new Rect (0.19f, 0.5f, 0.34f, 0.054f));
            button8.setPositionAndSize (new Rect (0.19f, 0.661f, 0.34f, 0.054f));
            button9.setPositionAndSize (new Rect (0.5f, 0.473f, 0.61f, 0.096f));
            button10.setPositionAndSize (new Rect (0.5f, 0.615f, 0.61f, 0.096f));
            button11.setPositionAndSize (new Rect (0.5f, 0.6f, 0.61f, 0.096f));
            button12.setPositionAndSize (new Rect (0.5f, 0.363f, 0.55f, 0.085f));
            button13.setPositionAndSize (new Rect (0.5f, 0.478f, 0.55f, 0.085f));
            button14.setPositionAndSize (new Rect (0.5f, 0.59f, 0.55f, 0.085f));
            button15.setPositionAndSize (new Rect (0.5f, 0.699f, 0.55f, 0.085f));
            button16.setPositionAndSize (new Rect (0.5f, 0.473f, 0.61f, 0.096f));
            button17.setPositionAndSize (new Rect (0.5f, 0.615f, 0.61f, 0.096f));
            button18.setPositionAndSize (new Rect (1f, 0.396f, 1f, 0.103f));
            button19.setPositionAndSize (new Rect (1f, 0.518f, 1f, 0.103f));
            button20.setPositionAndSize (new Rect (1f, 0.642f, 1f, 0.103f));

            button18.style.padding.left = 70;
            button19.style.padding.left = 70;
            button20.style.padding.left = 70;
        }

    }
}
