/*
 * Ends a round when a hat enters this object's 2D trigger. A collider tagged Chapeu whose name
 * matches one of three names is destroyed, and the matching winner message goes into ganhar. The
 * timer object is then switched off, and Restart loads CenaInicial two seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Lucky : MonoBehaviour
{
    public GameObject timer;
    public Text ganhar;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if(other.gameObject.CompareTag("Chapeu"))
        {
            // These are three separate ifs, but a collider has only one name, so at most one
            // branch runs per contact.
            if(other.name == "ChapeuP")
            {
                Destroy(other.gameObject);
                ganhar.text = "Pozzo Venceu!";
                // Deactivating timer stops Update on every component of that object for the rest
                // of the wait.
                timer.SetActive(false);
                StartCoroutine(Restart());
            }
            if(other.name == "ChapeuV")
            {
                Destroy(other.gameObject);
                ganhar.text = "Vladimir Venceu!";
                timer.SetActive(false);
                StartCoroutine(Restart());
            }
            if(other.name == "ChapeuE")
            {
                Destroy(other.gameObject);
                ganhar.text = "Estragon Venceu!";
                timer.SetActive(false);
                StartCoroutine(Restart());
            }
        }
    }

    IEnumerator Restart()
    {
        yield return new WaitForSeconds(2f);
        SceneManager.LoadScene("CenaInicial");
    }
}
