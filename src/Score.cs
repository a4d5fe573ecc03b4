/*
 * Counts elapsed seconds on this object's Text and shows whole seconds only.
 */
using UnityEngine;

using UnityEngine.UI;

public class Score : MonoBehaviour
{
    public Text score;
   public float realScore = 0f;
    
    void Start()
    {
        score = GetComponent<Text> ();
    }

    void Update()
    {
        realScore = realScore + Time.deltaTime;
        // The cast truncates, so 3.9 seconds shows as 3.
        score.text = ((int)realScore).ToString();
    }
}
