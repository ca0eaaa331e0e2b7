/*
 * Holds the level items and shared sounds. LoadLevel shows the item at an index, and CloseLevel
 * stops sound, returns to level select and hides that item.
 */
using UnityEngine;

public class GameScript : MonoBehaviour
{
    public static GameScript Instance;
    public GameObject[] items;
    public GameObject activeItem;
    public AudioClip[] sounds;
    public int itemsIndex;
    private bool isMagnet;

    private void Awake()
    {
        Instance = this;
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }

    private void Update() { }

    public void LoadLevel(int levelIndex)
    {
        itemsIndex = levelIndex;
        // The index must be within items, and CloseLevel hides whatever item this last set.
        activeItem = items[levelIndex];
        activeItem.SetActive(true);
    }

    public void CloseLevel()
    {
        SoundPlayer.Instance.StopLoopSound(string.Empty);
        SelectLevel.Instance.ShowLevelSelect();
        activeItem.SetActive(false);
    }
}
