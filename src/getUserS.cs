/*
 * Handles sign-in for the dashboard: validateUser checks the email's shape, then checkInputs scans
 * the flat userDataArray taken from getUser4mNet for a matching email and password. A match copies
 * that record into the currentUser object's carryUser and currentUserS components; an email found
 * nowhere creates a new record with 2000 tickets instead. Either success sets guiMain's loggedIn
 * flag and calls releaseF to swap the login screen for the game menu. The remaining methods open
 * and close the wheel panels and spend tickets, falling back to the deposit balance, then push the
 * new values on through SendMessage handlers on other components.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class getUserS : MonoBehaviour
{
    /// <summary>
    /// Flat list of strings; checkInputs treats an entry equal to the email as the anchor of a
    /// record, with the id one slot before it and password, tickets, deposit, money and process in
    /// the five slots after it.
    /// </summary>
    public string[] userDataArray;
    public string inputEmail;
    public string inputPassword;
    public GameObject usernewTxr;
    public GameObject useroldTxr;
    public GameObject canvas;
    public GameObject guimain;
    public GameObject mainBG;
    public GameObject gameSelectionPlane;
    public GameObject dimmer;
    public GameObject guestloginBtn;
    public GameObject mainBtns;
    public GameObject currentUser;
    public GameObject InalidIDPASS;
    public GameObject bank;
    private int arrayLength;
    public int ii;
    public bool user4mGames;
    public string userid;
    public string userticket;
    public string userdeposit;
    public string usermoney;
    public string userprocess;
    public int t;
    private int userticketInt;
    public GameObject wheelCanvas;
    public GameObject wheelGrp;
    public bool result;
    private string toCheck;
    public bool inputEmail_matched;
    public int tt;
    public string ttt;
    public string tttt;
    public int userdepositInt;
    public GameObject btn;

    public getUserS() { }

    /// <summary>
    /// Finds currentUser, then waits until the end of the first frame before reading carryUser, so
    /// a user carried in from another scene is picked up; with no carried user the login canvas is
    /// hidden.
    /// </summary>
    public virtual System.Collections.IEnumerator Start()
    {
        this.t++;
        this.currentUser = GameObject.Find("currentUser");
        yield return new WaitForEndOfFrame();
        this.user4mGames = this.currentUser.GetComponent<carryUser>().user4mGames;
        if(this.user4mGames)
        {
            this.inputEmail = this.currentUser.GetComponent<carryUser>().inputEmail;
            this.inputPassword = this.currentUser.GetComponent<carryUser>().inputPassword;
        }
        else
        {
            this.canvas.SetActive(false);
        }
    }

    /// <summary>
    /// Restores full audio volume every time a level finishes loading.
    /// </summary>
    public void OnLevelWasLoaded()
    {
        AudioListener.volume = 1f;
    }

    /// <summary>
    /// Must run before checkInputs, which reads the Length and entries of userDataArray; this takes
    /// the items array from getUser4mNet on the same object.
    /// </summary>
    public virtual void cacheUserInfo()
    {
        this.userDataArray = (this.gameObject.GetComponent(typeof(getUser4mNet)) as getUser4mNet).items;
    }

    public virtual System.Collections.IEnumerator validateUser()
    {
        this.inputEmail = (this.gameObject.GetComponent(typeof(dataInserter)) as dataInserter).inputEmail;
        // VerifyEmailAddress checks only the form of the address; a failure shows InalidIDPASS and
        // hides the canvas without ever scanning the user list.
        this.result = VerifyEmailAddress(this.inputEmail);
        yield return new WaitForEndOfFrame();
        if(this.result)
            StartCoroutine(this.checkInputs());
        else
        {
            this.InalidIDPASS.SetActive(true);
            this.canvas.SetActive(false);
        }
    }

    /// <summary>
    /// Only a login typed on this screen reads email and password from dataInserter; a carried user
    /// keeps the values Start copied from carryUser.
    /// </summary>
    public virtual System.Collections.IEnumerator checkInputs()
    {
        if(!this.user4mGames)
        {
            this.inputEmail = (this.gameObject.GetComponent(typeof(dataInserter)) as dataInserter).inputEmail;
            this.inputPassword = (this.gameObject.GetComponent(typeof(dataInserter)) as dataInserter).inputPassword;
        }
        this.arrayLength = this.userDataArray.Length;
        for(var i = 0; i < this.userDataArray.Length; i++)
        {
            // ii counts loop steps and is reset only by reenter; the new-user branch below fires
            // when ii equals the array length, which happens on the last step of a full scan that
            // began with ii at zero.
            this.ii = this.ii + 1;
            // Every entry is compared, not only email slots, and the loop keeps running after a
            // match.
            if(this.inputEmail == this.userDataArray[i])
            {
                this.inputEmail_matched = true;
                // The password must sit in the slot right after the email; for a match at i = 1
                // the id is entry 0, tickets entry 3, deposit 4, money 5 and process 6.
                if(this.inputPassword == this.userDataArray[(i + 1)])
                {
                    this.ttt = this.userDataArray[(i + 1)];
                    this.currentUser.GetComponent<carryUser>().inputEmail = this.inputEmail;
                    this.currentUser.GetComponent<carryUser>().inputPassword = this.inputPassword;
                    this.currentUser.GetComponent<carryUser>().user4mGames = true;
                    this.guimain.GetComponent<guiMain>().loggedIn = true;
                    this.guimain.GetComponent<guiMain>().isNet = true;
                    this.useroldTxr.SetActive(true);
                    this.userid = this.userDataArray[(i - 1)];
                    this.userticket = this.userDataArray[(i + 2)];
                    this.userdeposit = this.userDataArray[(i + 3)];
                    this.usermoney = this.userDataArray[(i + 4)];
                    this.userprocess = this.userDataArray[(i + 5)];
                    (this.currentUser.GetComponent(typeof(currentUserS)) as currentUserS).userName = this.inputEmail;
                    (this.currentUser.GetComponent(typeof(currentUserS)) as currentUserS).userid = this.userid;
                    (this.currentUser.GetComponent(typeof(currentUserS)) as currentUserS).tickets = this.userticket;
                    (this.currentUser.GetComponent(typeof(currentUserS)) as currentUserS).deposits = this.userdeposit;
                    (this.currentUser.GetComponent(typeof(currentUserS)) as currentUserS).money = this.usermoney;
                    (this.currentUser.GetComponent(typeof(currentUserS)) as currentUserS).process = this.userprocess;
                    // unpackUserinfo is sent only after currentUserS holds every field; releaseF
                    // then hides the login screen and shows the menu.
                    this.currentUser.SendMessage("unpackUserinfo");
                    this.releaseF();
                }
                else
                {
                    // A known email with the wrong password leaves inputEmail_matched true, so the
                    // new-user branch is skipped and only InalidIDPASS is shown.
                    this.tt = 1;
                    this.tttt = this.userDataArray[(i + 1)];
                    this.InalidIDPASS.SetActive(true);
                    this.canvas.SetActive(false);
                }
            }
            if(!(this.ii != this.userDataArray.Length))
            {
                if(!this.inputEmail_matched)
                {
                    // Reached only when the scan found the email nowhere: the email is registered
                    // as a new user and shown on the userNameDashboard object.
                    var displayCurrentUser = UnityEngine.GameObject.Find("userNameDashboard");
                    (displayCurrentUser.GetComponent(typeof(userNameS)) as userNameS).username = this.inputEmail;
                    (this.currentUser.GetComponent(typeof(currentUserS)) as currentUserS).userName = this.inputEmail;
                    this.usernewTxr.SetActive(true);
                    this.currentUser.GetComponent<carryUser>().user4mGames = true;
                    this.guimain.GetComponent<guiMain>().loggedIn = true;
                    // The new id is one more than the entry eight from the end, e.g. "41" there
                    // gives "42"; the array needs at least eight entries and int.Parse throws if
                    // that entry is not an integer.
                    var lastId = this.userDataArray[(this.userDataArray.Length - 8)];
                    var newId = int.Parse(lastId);
                    newId++;
                    this.userid = newId.ToString();
                    (this.currentUser.GetComponent(typeof(currentUserS)) as currentUserS).userid = this.userid;
                    (this.currentUser.GetComponent(typeof(updateTickets)) as updateTickets).id = this.userid;
                    (this.currentUser.GetComponent(typeof(currentUserS)) as currentUserS).tickets = "2000";
                    (this.currentUser.GetComponent(typeof(currentUserS)) as currentUserS).totalTickets = 2000;
                    this.userticket = "2000";
                    this.userticketInt = 2000;
                    (this.currentUser.GetComponent(typeof(currentUserS)) as currentUserS).deposits = "0";
                    this.userdeposit = "0";
                    (this.currentUser.GetComponent(typeof(currentUserS)) as currentUserS).money = "0";
                    (this.currentUser.GetComponent(typeof(currentUserS)) as currentUserS).process = "0";
                    this.currentUser.SendMessage("unpackUserinfo");
                    // newUserTic and insertCurrentUser are sent one frame end after
                    // unpackUserinfo; insertCurrentUser goes to this object's own components.
                    yield return new WaitForEndOfFrame();
                    this.currentUser.SendMessage("newUserTic");
                    this.SendMessage("insertCurrentUser");
                    this.releaseF();
                }
            }
        }
    }

    /// <summary>
    /// Both successful login paths end here: the login canvas, background and guest button are
    /// hidden and the main buttons, game selection plane and dimmer shown.
    /// </summary>
    public virtual void releaseF()
    {
        this.canvas.SetActive(false);
        this.mainBG.SetActive(false);
        this.guestloginBtn.SetActive(false);
        this.mainBtns.SetActive(true);
        this.gameSelectionPlane.SetActive(true);
        this.dimmer.SetActive(true);
    }

    /// <summary>
    /// Sent by guiMain.bk when the wheel closes; restores the two panels wheelF hid.
    /// </summary>
    public virtual void wheelEndF()
    {
        this.mainBtns.SetActive(true);
        this.gameSelectionPlane.SetActive(true);
    }

    /// <summary>
    /// Sets guiMain.wheel so its bk handler knows to close the wheel, and enables the back button
    /// through guiMain.
    /// </summary>
    public virtual void wheelF()
    {
        this.wheelCanvas.SetActive(true);
        this.wheelGrp.SetActive(true);
        (this.guimain.GetComponent(typeof(guiMain)) as guiMain).wheel = true;
        this.guimain.SendMessage("backBtnEnable");
        this.dimmer.SetActive(false);
        this.mainBtns.SetActive(false);
        this.gameSelectionPlane.SetActive(false);
    }

    public virtual void wheelCloseF()
    {
        this.dimmer.SetActive(false);
    }

    /// <summary>
    /// Clears both welcome textures before opening the wheel.
    /// </summary>
    public virtual void wheelOPenF()
    {
        this.useroldTxr.SetActive(false);
        this.usernewTxr.SetActive(false);
        this.wheelF();
        this.btnF();
    }

    /// <summary>
    /// Spends 1000 tickets when at least 1000 remain, e.g. 1500 becomes 500; with 800 the tickets
    /// stay and 1000 comes off the deposit instead, e.g. 3000 becomes 2000.
    /// </summary>
    public virtual System.Collections.IEnumerator ticketsMinus()
    {
        this.userticketInt = int.Parse(this.userticket);
        if(this.userticketInt >= 1000)
        {
            this.userticketInt = this.userticketInt - 1000;
            this.userticket = this.userticketInt.ToString();
            (this.currentUser.GetComponent(typeof(currentUserS)) as currentUserS).tickets = this.userticket;
            (this.currentUser.GetComponent(typeof(currentUserS)) as currentUserS).totalTickets = this.userticketInt;
            (this.currentUser.GetComponent(typeof(updateTickets)) as updateTickets).totalTickets = this.userticketInt;
        }
        else
        {
            // The deposit branch hands the id and new total to depositMinus and sends
            // updateDBdeposit to this object.
            this.userdepositInt = int.Parse(this.userdeposit);
            this.userdepositInt = this.userdepositInt - 1000;
            this.userdeposit = this.userdepositInt.ToString();
            (this.currentUser.GetComponent(typeof(currentUserS)) as currentUserS).deposits = this.userdeposit;
            (this.GetComponent(typeof(depositMinus)) as depositMinus).id = this.userid;
            (this.GetComponent(typeof(depositMinus)) as depositMinus).totalDeposits = this.userdepositInt;
            this.SendMessage("updateDBdeposit");
        }
        // updateDBticket is sent to currentUser in both branches, after a frame end wait.
        yield return new WaitForEndOfFrame();
        this.currentUser.SendMessage("updateDBticket");
    }

    public virtual void btnF()
    {
        // Spawns the btn prefab at this object's position and rotation and destroys the copy two
        // seconds later.
        var btnPre = (GameObject)(UnityEngine.Object.Instantiate(this.btn, this.transform.position, this.transform.rotation));
        UnityEngine.Object.Destroy(btnPre, 2f);
    }

    public virtual void closeusernewTxr()
    {
    }

    /// <summary>
    /// Clears the scan state of checkInputs so the next attempt starts fresh; guiMain sends this
    /// when the invalid-login notice is dismissed.
    /// </summary>
    public virtual void reenter()
    {
        this.inputEmail_matched = false;
        this.result = false;
        this.ii = 0;
    }

    public static bool VerifyEmailAddress(string address)
    {
        string[] split = address.Split(new[]{ "@"[0] });
        if((split.Length == 2) && (split[0].Length != 0))
        {
            string[] dotsplit = split[1].Split(new[]{ "."[0] });
            // An empty piece comes from a leading, trailing or doubled dot.
            if((dotsplit.Length >= 2) && (Array.IndexOf(dotsplit, "") < 0))
                return true;
            else
                return false;
        }
        else
            return false;
    }

    public virtual void Main()
    {
    }
}
