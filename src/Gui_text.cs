/*
 * Draws a full-screen background and a scrolling block of fixed about-text with immediate-mode
 * GUI; ExecuteInEditMode makes it draw in the editor as well.
 */
using UnityEngine;

[ExecuteInEditMode]
public class Gui_text : MonoBehaviour
{

    public Texture texture;
    Rect windowRect0;

    GUIStyle style;


    public Vector2 scrollPosition = Vector2.zero;
    void Start()
    {
        style = new GUIStyle();
    }

    void OnGUI()
    {
        // Rects are rebuilt on each OnGUI call, so the layout follows screen size changes.
        windowRect0 = new Rect(0, 0, Screen.width, Screen.height);
        GUI.DrawTexture(windowRect0, texture);

        // Feeding scrollPosition back keeps the scroll offset between frames; the visible area
        // leaves a 20-pixel strip on the right.
        scrollPosition = GUI.BeginScrollView(new Rect(0, 0, Screen.width-20, Screen.height),scrollPosition, new Rect (0,Screen.height, Screen.width, Screen.height));
        // The style is set on every call and relies on Start having created it first.
        style.fontSize = 24;
        style.wordWrap = true;
        style.normal.textColor = Color.white;


        // The text is a single literal whose paragraphs are split by the paired newlines.
        string str="Dalterio is a new start-up company established in 2014, so please support " +
            "us by downloading our apps.\n\n"+
            "Dalterio provides advanced services to meet this growing demand created by mobile technology " +
            "through innovative and custom built mobile application development services.\n\n"
            +"Dalterio is gaining recognition for rendering quality Android App Development Solutions for " +
            "enterprises across the globe. Our developers have a good understanding of the Android SDK " +
            "platform and Android Development tools – We are developing many Android Mobile " +
            "applications in varying fields such as Tools, Business and for the Gaming industry.\n\n" +
            "For suggestions and comments you can e-mail us at contact@studio.example.";

        GUI.Label(new Rect(20, 40, Screen.width-20, Screen.height), str, style);

        GUI.EndScrollView();
    }
    private void value(int number)
    {

    }

}
