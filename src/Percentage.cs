/*
 * Shows a fraction as a rounded percent in its Text; for example, 0.456 gives 46%.
 */
using UnityEngine;
using UnityEngine.UI;

public class Percentage : MonoBehaviour
{
    Text PercentageText;

    void Start()
    {
        PercentageText = GetComponent<Text>();
    }

    public void textUpdate(float value)
    {
        PercentageText.text = Mathf.RoundToInt(value * 100) + "%";
    }
}
