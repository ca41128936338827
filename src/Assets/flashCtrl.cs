/*
 * Fades a UI Image in or out, driven by the static flags flashON and flashoutON, which are set
 * elsewhere. Start disables the image at alpha 0. Update then raises alpha while flashON is set.
 * While flashoutON is set it lowers alpha instead, taking precedence over flashON. In both cases
 * the step grows with the accumulated addtime, so the fade accelerates.
 */
using UnityEngine;
using UnityEngine.UI;

public class flashCtrl : MonoBehaviour {
    private Image flash;
    public static bool flashON;
    public static bool flashoutON;
    private float wait_time = 2f;
    private float addtime;
    private Color c;

	// Use this for initialization
	void Start () {
        flash = GetComponent<Image>();
        flash.enabled = false;
        c = flash.color;
        c.a = 0f;
        flash.color = c;
        addtime = 0;
    }
	
	// Update is called once per frame
	void Update () {
        // Alpha only drops below zero in the fade-out branch, so this catches that case before any
        // branch runs.
        if( c.a < 0f )
        {
            this.gameObject.SetActive(false);
        }


        if ( flashoutON )
        {
            // addtime is zero only before the first fade frame, so alpha jumps to fully opaque
            // only if no fade has accumulated time yet.
            if( addtime == 0 )
            {
                flash.enabled = true;
                c.a = 1f;
            }

            // Once faded out, both flags and addtime are reset so a later fade starts fresh.
            if ( c.a < 0 )
            {
                this.gameObject.SetActive(false);
                flashoutON = false;
                flash.enabled = false;
                addtime = 0;
                flashON = false;
            }
            addtime += Time.deltaTime;
            // At 60 fps the first step is about 0.0017; after one second it is 0.1 per frame.
            c.a -= 0.1f * addtime;
            flash.color = c;
        }
        else if ( flashON )
        {
            if( addtime == 0 )
            {
                c.a = 0f;
                flash.enabled = true;
            }
            // addtime is incremented after this line, so the first frame adds nothing.
            c.a += 0.5f * addtime;
            flash.color = c;
            addtime += Time.deltaTime;
        }
	}
}
