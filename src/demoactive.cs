/*
 * Drives two demos from Update. One shows either x or z, easing it toward the origin; Space and F
 * swap to the other object, starting it three units above or below. The other lights tro entries
 * in one of three timed patterns, chosen at random whenever a pattern finishes.
 */
using UnityEngine;

public class demoactive : MonoBehaviour {

    public GameObject x;
    public GameObject z;
    GameObject y;

    public GameObject[] tro;
    int j;
    /// <summary>
    /// Selects the shown object: 1 is x, 2 is z.
    /// </summary>
    int n;
    int IDhieuung;
    /// <summary>
    /// Countdown shared by all patterns and never reset by reloadIDhu, so leftover time carries
    /// into the next pattern.
    /// </summary>
    float timedelay;
    // Use this for initialization
    void Start()
    {
        j = 0;
        timedelay = 0.1f;
        if (tro != null)
        {
            for (int p = 0; p < tro.Length; p++)
            {
                tro[p].SetActive(false);
            }
        }
        y = x;
        y.transform.position = Vector3.zero;
        n = 1;
        y.SetActive(true);
    }
	
	// Update is called once per frame
	void Update () {
        // Moves 0.005 units per frame, so a start three units away reaches the origin after 600
        // frames.
        y.transform.position = Vector3.MoveTowards(y.transform.position, Vector3.zero, 0.005f);
        if (Input.GetKeyDown(KeyCode.Space)) { down(); }
        if (Input.GetKeyDown(KeyCode.F))
        {
            up();
        }
        trozero();
	}

    void reloadIDhu() {
        j = 0;
        // Int Range excludes its upper bound, giving 0, 1 or 2.
        IDhieuung = Random.Range(0, 3);
        for (int p = 0; p < tro.Length; p++)
            {
                tro[p].SetActive(false);
            }
        
    }
    void trozero() {
        switch(IDhieuung)
        {
            case 0:
                tro0();
                break;
            case 1:
                tro1();
                break;
            case 2:
                tro2();
                break;
            default:
                tro0();
                break;
        }
    }
    /// <summary>
    /// One lit entry walks from index 0 to 9, one step per 0.1 s countdown, then the patterns
    /// reload.
    /// </summary>
    void tro0() {
        tro[j].SetActive(true);
        if (timedelay > 0)
        {
            timedelay -= Time.deltaTime;
        }
        else
        {
            tro[j].SetActive(false);
            timedelay = 0.1f;
            if (j < 9)
            {
                j++;
            }
            else
            {
                reloadIDhu();
            }
        }
    }
    /// <summary>
    /// Like tro0 but never switches entries off, so all ten stay lit until reloadIDhu clears them.
    /// </summary>
    void tro1()
    {
        tro[j].SetActive(true);
        if (timedelay > 0)
        {
            timedelay -= Time.deltaTime;
        }
        else
        {
            timedelay = 0.1f;
           if (j < 9)
            {
                j++;
            }
            else
            {
                reloadIDhu();
            }
        }
    }
    void tro2()
    {
        if (timedelay > 0)
        {
            timedelay -= Time.deltaTime;
        }
        else
        {
            timedelay = 0.5f;
            // Indices 0 to 9 only, and repeats are possible, which just lengthens the pattern.
            tro[Random.Range(0, 10)].SetActive(true);
        }
        // The scan stops at the first entry still off, so pattern 2 ends once every entry is on.
        for (int p = 0; p < tro.Length; p++)
        {
            if (p <= tro.Length && tro[p].activeSelf == false)
                break;
            else if (p == tro.Length - 1)
                reloadIDhu();
        }
    }
    void up()
    {
        y.SetActive(false);

        // Either value toggles n, so F and Space both swap objects and differ only in starting
        // height.
        if (n < 2) { n = n + 1; }
        else { n = 1; }
        switch (n)
        {
            case 1:
                y = x;
                break;
            case 2:
                y = z;
                break;
            default:
                break;
        }
        y.transform.position = new Vector3(0f, -3f, 0);
        y.SetActive(true);

    }
    void down()
    {
        y.SetActive(false);
        if (n > 1) { n = n - 1; }
        else { n = 2; }
        switch (n)
        {
            case 1:
                y = x;
                break;
            case 2:
                y = z;
                break;
            default:
                break;
        }
        y.transform.position = new Vector3(0f, 3f, 0);
        y.SetActive(true);
 
    }
}
