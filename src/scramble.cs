/*
 * Chooses a level pair from the scene number held by interScene's interSceneB and activates both.
 * It copies the first level's children into chil and chil1, waits for the end of the frame, and
 * shuffles those children's positions with random swaps. Space shuffles again from the current
 * layout.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
[System.Serializable]
public class scramble : MonoBehaviour
{
    public GameObject controller;
    public GameObject interScene;
    public int scene;
    /// <summary>
    /// Scene s from 2 to 16 activates levels[2s-1] and levels[2s]; scene 1 or below uses 1 and 2.
    /// Index 0 is never used, and scene 16 needs at least 33 entries.
    /// </summary>
    public GameObject[] levels;
    /// <summary>
    /// Both arrays get the same children in the same order, so scrambleF can draw swap partners
    /// independently. Each must be at least as long as the level's child count, or the fill loop
    /// indexes past its end.
    /// </summary>
    public GameObject[] chil;
    public GameObject[] chil1;
    public GameObject a1;
    public GameObject b1;
    public Vector3 c1;
    public int d;
    public int ar2srmb;
    public int bonusLevel;

    public IEnumerator Start()
    {
        this.controller = GameObject.Find("controller");
        this.interScene = GameObject.Find("interScene");
        this.scene = ((interSceneB)this.interScene.GetComponent(typeof(interSceneB))).scene;
        if (this.scene <= 1){
            this.levels[1].gameObject.SetActive(true);
            this.levels[2].gameObject.SetActive(true);
            this.ar2srmb = 1;
        }
        // Example: scene 5 activates levels 9 and 10 and sets ar2srmb to 9.
        if (this.scene == 2){
            this.levels[3].gameObject.SetActive(true);
            this.levels[4].gameObject.SetActive(true);
            this.ar2srmb = 3;
        }
        if (this.scene == 3){
            this.levels[5].gameObject.SetActive(true);
            this.levels[6].gameObject.SetActive(true);
            this.ar2srmb = 5;
        }
        if (this.scene == 4){
            this.levels[7].gameObject.SetActive(true);
            this.levels[8].gameObject.SetActive(true);
            this.ar2srmb = 7;
        }
        if (this.scene == 5){
            this.levels[9].gameObject.SetActive(true);
            this.levels[10].gameObject.SetActive(true);
            this.ar2srmb = 9;
        }
        if (this.scene == 6){
            this.levels[11].gameObject.SetActive(true);
            this.levels[12].gameObject.SetActive(true);
            this.ar2srmb = 11;
        }
        if (this.scene == 7){
            this.levels[13].gameObject.SetActive(true);
            this.levels[14].gameObject.SetActive(true);
            this.ar2srmb = 13;
        }
        if (this.scene == 8){
            this.levels[15].gameObject.SetActive(true);
            this.levels[16].gameObject.SetActive(true);
            this.ar2srmb = 15;
        }
        if (this.scene == 9){
            this.levels[17].gameObject.SetActive(true);
            this.levels[18].gameObject.SetActive(true);
            this.ar2srmb = 17;
        }
        if (this.scene == 10){
            this.levels[19].gameObject.SetActive(true);
            this.levels[20].gameObject.SetActive(true);
            this.ar2srmb = 19;
        }
        if (this.scene == 11){
            this.levels[21].gameObject.SetActive(true);
            this.levels[22].gameObject.SetActive(true);
            this.ar2srmb = 21;
        }
        if (this.scene == 12){
            this.levels[23].gameObject.SetActive(true);
            this.levels[24].gameObject.SetActive(true);
            this.ar2srmb = 23;
        }
        if (this.scene == 13){
            this.levels[25].gameObject.SetActive(true);
            this.levels[26].gameObject.SetActive(true);
            this.ar2srmb = 25;
        }
        if (this.scene == 14){
            this.levels[27].gameObject.SetActive(true);
            this.levels[28].gameObject.SetActive(true);
            this.ar2srmb = 27;
        }
        if (this.scene == 15){
            this.levels[29].gameObject.SetActive(true);
            this.levels[30].gameObject.SetActive(true);
            this.ar2srmb = 29;
        }
        if (this.scene == 16){
            this.levels[31].gameObject.SetActive(true);
            this.levels[32].gameObject.SetActive(true);
            this.ar2srmb = 31;
        }
        // A scene above 16 matches no branch, so ar2srmb keeps its serialized value.
        int i;
        // Only the first level of the pair is shuffled; the second is activated but its children
        // keep their places.
        for (i = 0; i < this.levels[this.ar2srmb].transform.childCount; i++) {
            this.chil[i] = this.levels[this.ar2srmb].transform.GetChild(i).gameObject;
            this.chil1[i] = this.levels[this.ar2srmb].transform.GetChild(i).gameObject;
        }
        yield return new WaitForEndOfFrame();
        this.scrambleF();
    }

    public void scrambleF()
    {
        this.d = 0;
        // d counts completed swaps, so a level with 4 children gets exactly 4 swaps.
        while (this.d < this.levels[this.ar2srmb].transform.childCount) {
            // Integer Random.Range excludes the maximum, so any slot can be drawn. Slots past the
            // child count stay null and are redrawn, because the else branch undoes the increment.
            // a1 and b1 may be the same child, which counts as a swap but moves nothing.
            this.a1 = this.chil[UnityEngine.Random.Range(0, this.chil.Length)];
            this.b1 = this.chil1[UnityEngine.Random.Range(0, this.chil1.Length)];
            if (this.a1 != null && this.b1 != null){
                // c1 holds a1's position while the two positions are exchanged.
                this.c1 = this.a1.transform.position;
                this.a1.transform.position = this.b1.transform.position;
                this.b1.transform.position = this.c1;
            }else{
                this.d--;
            }
            this.d++;
        }
    }

    public void Update()
    {
        // Each press reshuffles from the current arrangement, not the starting one.
        if (Input.GetKeyDown(KeyCode.Space)) this.scrambleF();
    }
}
