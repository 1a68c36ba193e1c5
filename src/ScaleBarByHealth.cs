/*
 * Mirrors a Health value on a UI fill bar and optional percentage text, redrawing on each
 * HealthChangeEvent while enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScaleBarByHealth : MonoBehaviour
{

    public Image _bar;
    public Health _health;
    public TextMesh _text;

    // Start is called before the first frame update
    void Start()
    {
        if (_text) {

            // Before any health change, the text shows whatever fill the bar was given in the
            // editor.
            _text.text = ( _bar.fillAmount*100.0f).ToString()+" %"; 
        }
        
    }

    private void OnEnable()
    {
        _health.HealthChangeEvent += ScaleBar;
    }

    public void ScaleBar()
    {
        Debug.Log("ScalBAr");
        // Health 0.5 of a total of 1 gives fill 0.5 and text "50 %". Image clamps fill to 0..1,
        // and the text reads the clamped value, so negative health shows "0 %".
        _bar.fillAmount = (_health.getHealth() /_health.getTotalHealth());
        if (_text)
        {

            _text.text = (_bar.fillAmount * 100).ToString() + " %";
        }


    }

    private void OnDisable()
    {
        _health.HealthChangeEvent -= ScaleBar;
    }
}
