/*
 * Scatters randomly placed copies of pedra, mala and bota, plus one chapeu, across the rectangle
 * lMin..lMax by hMin..hMax, once in Start.
 */
using UnityEngine;

public class SpawnObjects : MonoBehaviour
{
    public float lMax;
    public float lMin;
    public float hMax;
    public float hMin;

    public GameObject pedra;
    public GameObject chapeu;
    public GameObject mala;
    public GameObject bota;
    // Start is called before the first frame update
    void Start()
    {
        //Randomizar quantidades de Itens
        //Pedras
        for (int i = 0; i < Random.Range(80f, 110f); i++)
        {
            // The loop bound is redrawn on every pass, so the loop stops at the first pass whose
            // fresh draw is at most i. That gives between 80 and 110 pedra copies, leaning toward
            // the low end. The mala and bota loops work the same way with 4..20 and 2..8.
            Vector2 PedraRandomized = new Vector2
            (
                Random.Range(lMin, lMax),
                Random.Range(hMin, hMax)
            );
            Instantiate(pedra, PedraRandomized, Quaternion.identity);
        }
        //Malas
        for (int i = 0; i < Random.Range(4f, 20f); i++)
        {
            Vector2 MalaRandomized = new Vector2
            (
                Random.Range(lMin, lMax),
                Random.Range(hMin, hMax)
            );
            Instantiate(mala, MalaRandomized, Quaternion.identity);
        }
        //Botas
        for (int i = 0; i < Random.Range(2f, 8f); i++)
        {
            Vector2 BotaRandomized = new Vector2
            (
                Random.Range(lMin, lMax),
                Random.Range(hMin, hMax)
            );
            Instantiate(bota, BotaRandomized, Quaternion.identity);
        }

        // Only chapeu gets z -0.1, the depth the players keep; the other prefabs sit at z 0.
        Vector3 ChapeuRandomized = new Vector3
            (
                Random.Range(lMin, lMax),
                Random.Range(hMin, hMax),
                -0.1f
            );
        Instantiate(chapeu, ChapeuRandomized, Quaternion.identity);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
