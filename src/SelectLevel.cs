/*
 * Runs the menu containers and a carousel of level previews. SwitchLeft and SwitchRight move
 * imageIndex with wrap-around, and LoadLevel passes that index to GameScript, so preview i opens
 * item i.
 */
using UnityEngine;

public class SelectLevel : MonoBehaviour
{
    public static SelectLevel Instance;
    public GameObject mainMenuContainer;
    public GameObject levelSelectContainer;
    public GameObject gameContainer;
    public GameObject rulesContainer;
    public GameObject[] levels;
    public int imageIndex = 0;
    public int maxIndex = 0;
    public int prevIndex = 0;

    private void Awake()
    {
        Instance = this;
        // Needs at least one level; preview 0 is shown first because imageIndex starts at 0.
        maxIndex = levels.Length - 1;
        levels[0].SetActive(true);
    }

    private void Start()
    {
        ShowLevelSelect();
    }

    private void Update() { }

    public void OpenRules()
    {
        rulesContainer.SetActive(true);
        levelSelectContainer.SetActive(false);
    }

    public void SwitchLeft()
    {
        prevIndex = imageIndex;

        // Wraps around: with 3 levels, left from 0 goes to 2.
        if (imageIndex == 0)
            imageIndex = maxIndex;
        else
            imageIndex -= 1;

        levels[prevIndex].SetActive(false);
        levels[imageIndex].SetActive(true);
    }

    public void SwitchRight()
    {
        prevIndex = imageIndex;
        // prevIndex equals imageIndex here, so the hide before the wrap and the one after it act
        // on the same preview.
        levels[imageIndex].SetActive(false);

        // With 3 levels, right from 2 wraps to 0.
        if (imageIndex == maxIndex)
            imageIndex = 0;
        else
            imageIndex += 1;

        levels[prevIndex].SetActive(false);
        levels[imageIndex].SetActive(true);
    }

    public void ShowLevelSelect()
    {
        levelSelectContainer.SetActive(true);
        gameContainer.SetActive(false);
    }

    public void CloseLevelSelect()
    {
        levelSelectContainer.SetActive(false);
        gameContainer.SetActive(true);
    }

    public void LoadLevel()
    {
        // The game container is shown before GameScript activates the chosen item.
        CloseLevelSelect();
        GameScript.Instance.LoadLevel(imageIndex);
    }
}
