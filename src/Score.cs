/*
 * Gold-step counter display: start sets the budget, addStep and removeStep move the remaining
 * count down and up, and the counter scales in while the count is zero or more and scales out once
 * it goes negative.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class Score : MonoBehaviour
{
    Text text;
    int stepsLeftForGold;
    int stepsForGold;

    void Awake()
    {
        if (text == null)
        {
            text = GetComponentInChildren<Text>();
        }
    }

    public void addStep()
    {
        stepsLeftForGold--;
        updateScoreText();
    }
    public void removeStep()
    {
        stepsLeftForGold++;
        updateScoreText();
    }
    public void start(int goldSteps)
    {
        stepsForGold = goldSteps;
        stepsLeftForGold = stepsForGold;
        updateScoreText();
    }

    /// <summary>
    /// DOKill stops any running scale tween first so show and hide do not fight; once hidden, the
    /// text keeps its last shown value.
    /// </summary>
    void updateScoreText()
    {
        if (stepsLeftForGold >= 0)
        {
            if (transform.localScale.x < 1) //Show
            {
                transform.DOKill();
                transform.DOScale(1, .22f);
            }
            SetText(stepsLeftForGold);
        }
        else if (stepsLeftForGold < 0)
        {
            if (transform.localScale.x > 0) //Hide
            {
                transform.DOKill();
                transform.DOScale(0, .22f);
            }
        }
    }

    void SetText(int number)
    {
        text.text = string.Empty + number;
    }

    public int Steps()
    {
        // Steps taken so far; for example a budget of 10 with -2 left gives 12.
        return stepsForGold - stepsLeftForGold;
    }
}
