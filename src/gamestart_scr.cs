using UnityEngine;
using System.Collections;

/// <summary>
/// Splash screen: shows the logo for two seconds, then loads the menu scene.
/// </summary>
public class gamestart_scr : MonoBehaviour {

    private Rect mainLogo_rect;
    private Texture2D mainlogo_t2d;

	// Use this for initialization
	void Start () {
        mainLogo_rect = global.createRect_func(-0.126f, 0.412f, 0.252f, 0.088f);
        mainlogo_t2d = Resources.Load<Texture2D>("pictures/logo/mtjllogo");
        StartCoroutine(enterGameWait(2.0f)); // подождать и перейти на входной экран меню
	}

    void OnGUI() {
        GUI.DrawTexture(mainLogo_rect, mainlogo_t2d);
    }

    private IEnumerator enterGameWait(float delay) {
        yield return new WaitForSeconds(delay); // подождать delay секунд
        
        // The scene must be listed in the build settings for LoadLevel to find it by name.
        Application.LoadLevel("EnterMenu_sc");
    }
	
	// Update is called once per frame
	void Update () {
	}
}
