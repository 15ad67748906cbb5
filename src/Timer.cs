using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class Timer : MonoBehaviour
{
    public float time;
    public Text timer;        
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // This counts down in scaled seconds. The text shows the raw float with all its decimals.
        time -= Time.deltaTime;
        timer.text = time.ToString();
         // GameOver loads once time reaches zero or below.
         if (time <= 0)
        {
            SceneManager.LoadScene("GameOver");
        }
    }
}
