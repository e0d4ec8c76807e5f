/*
 * Shows a credited satoshi amount and animates the panel. It grows from zero to full scale over
 * about half a second, stays for two seconds, then shrinks back to zero.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class ResultScreen : MonoBehaviour
{
    public RectTransform rectTransform;

    public Text result;

    public void ShowResult(int satoshi)
    {
        result.text = satoshi + " satoshi = " + Game.Instance.AmountToString(satoshi) + "\r\nwas credited on your account";
        StartCoroutine(show());
    }

    IEnumerator show()
    {
        yield return new WaitForEndOfFrame();

        float cof = 0f;
        float speed = 2f;
        while (cof < 1f)
        {
            // With speed 2, cof reaches 1 after roughly 0.5 s of accumulated frame time. The clamp
            // makes the last frame land exactly on full scale (or zero when shrinking).
            cof += Time.deltaTime * speed;
            cof = Mathf.Min(cof, 1f);
            rectTransform.localScale = Vector3.Lerp(Vector3.zero, Vector3.one, cof);
            yield return new WaitForEndOfFrame();
        }

        yield return new WaitForSeconds(2f);

        cof = 0f;
        while (cof < 1f)
        {
            cof += Time.deltaTime * speed;
            cof = Mathf.Min(cof, 1f);
            rectTransform.localScale = Vector3.Lerp(Vector3.one, Vector3.zero, cof);
            yield return new WaitForEndOfFrame();
        }

        yield return null;
    }
}
