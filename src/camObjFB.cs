using UnityEngine;

[System.Serializable]
public class camObjFB : MonoBehaviour {


public GameObject tar ;
public Transform myT ;
// Use this for initialization
public void  Start (){

myT = transform ;
tar = GameObject.Find ("ball");
}

// Update is called once per frame
public void  Update (){


var posX = myT.position;
posX.x = tar.transform.position.x;
myT.position = posX;
var posY = myT.position;
// Follows the ball's x exactly and stays one unit below its y.
posY.y = tar.transform.position.y - 1 ;
myT.position = posY;




}






}
