/*
 * Runs the dashboard menus as a set of page flags: handlers such as pp, kk, ff, oo, hh, ww, cc and
 * rr show one page, hide the main buttons and set the matching flag, and bk reads those flags to
 * undo whatever is open. On touch devices androidF hit-tests each GUITexture button when a touch
 * ends and calls the handler of any active one it hits. loggedIn and isNet are written by getUserS
 * after login and gate the register and online pages, while getUserS.wheelF sets wheel. Messages
 * go to the userData object, whose getUserS handles reenter and wheelEndF.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class guiMain : MonoBehaviour
{
    /// <summary>
    /// Set by getUserS on a successful login against the user list; while it is false, oo and ff
    /// only show the no-net image and rr does nothing but btnF.
    /// </summary>
    public bool isNet;
    public GameObject nonetImg;
    public GameObject usernew;
    public GameObject userold;
    private float newoldWidth;
    /// <summary>
    /// usernewTxr and useroldTxr hold the GUITexture components of usernew and userold, fetched in
    /// Start.
    /// </summary>
    private UnityEngine.GUITexture usernewTxr;
    private UnityEngine.GUITexture useroldTxr;
    public bool welcomeNote;
    public GameObject dashBoard;
    public GameObject m1_bank;
    public GameObject m2_prize;
    public GameObject m3_free;
    public GameObject m4_how;
    public GameObject m5_pos;
    public GameObject mainBtns;
    public GameObject mainBG;
    public GameObject displayCurrentUser;
    public GameObject top100;
    public GameObject freeStuf;
    public GameObject loginAsGuestBG;
    public GameObject loginAsGuestTxrBtn;
    /// <summary>
    /// Set from carryUser in Start and by getUserS on login; rr uses it to choose between the login
    /// inputs and the already-logged-in notice.
    /// </summary>
    public bool loggedIn;
    public GameObject bankPage;
    public GameObject prizePage;
    public GameObject alreadyLoggedIn;
    public GameObject register;
    public GameObject howitworks;
    public GameObject howitworks_grp_p;
    /// <summary>
    /// Pages stepped through by nn; indices 0 to 3 are used.
    /// </summary>
    public GameObject[] howitworks_grp;
    public GameObject nextBtn;
    public GameObject contestRules;
    public GameObject contestRulesText;
    public GameObject checkNet;
    public GameObject InvalidIDPASS;
    public GameObject userInputs;
    public GameObject guestLoginBtn;
    public GameObject back;
    public GameObject dimmer;
    /// <summary>
    /// Page flags read by bk; each page-opening handler sets one and bk clears it.
    /// </summary>
    public bool pageGuest;
    public bool pageBank;
    public bool pagePrize;
    public bool pageFree;
    public bool pageHow;
    public bool pageWorks;
    public bool pageRules;
    public bool pagePos;
    public GameObject currentUser;
    public GameObject userData;
    public GameObject btn;
    public int kil;
    public bool wheel;
    public GameObject wheelGrp;
    public GameObject wheelCanvas;
    public int h;
    public float aa;
    public int di;

    public guiMain() { }

    /// <summary>
    /// h starts at 1 for nn. Waits until the end of the first frame before finding currentUser and
    /// userData by name, then shows the dashboard at once if carryUser says the user arrived logged
    /// in.
    /// </summary>
    public virtual System.Collections.IEnumerator Start()
    {
        this.h = 1;
        this.usernewTxr = (UnityEngine.GUITexture)(this.usernew.GetComponent(typeof(UnityEngine.GUITexture)));
        this.useroldTxr = (UnityEngine.GUITexture)(this.userold.GetComponent(typeof(UnityEngine.GUITexture)));
        yield return new WaitForEndOfFrame();
        this.currentUser = GameObject.Find("currentUser");
        this.userData = GameObject.Find("userData");
        this.loggedIn = (this.currentUser.GetComponent(typeof(carryUser)) as carryUser).user4mGames;
        if(this.loggedIn)
        {
            this.dashBoard.SetActive(true);
            this.mainBtns.SetActive(true);
            this.mainBG.SetActive(false);
            this.guestLoginBtn.SetActive(false);
        }
        // nonetImg is looked up again on every level load; oo, ff and hideNonetImg use it.
        this.nonetImg = GameObject.Find("nonetimageBtnTch");
    }

    public void OnLevelWasLoaded()
    {
        this.nonetImg = GameObject.Find("nonetimageBtnTch");
    }

    /// <summary>
    /// Spawns btn at this object's position and rotation and destroys it two seconds later; nearly
    /// every menu handler calls it.
    /// </summary>
    public virtual void btnF()
    {
        var btnPre = (GameObject)(UnityEngine.Object.Instantiate(this.btn, this.transform.position, this.transform.rotation));
        UnityEngine.Object.Destroy(btnPre, 2f);
    }

    /// <summary>
    /// Touch input is handled every frame through androidF; releasing Space sets welcomeNote.
    /// </summary>
    public virtual void Update()
    {
        this.androidF();
        if(UnityEngine.Input.GetKeyUp(KeyCode.Space))
            this.welcomeNote = true;
    }

    /// <summary>
    /// Opens the guest prompt and sets pageGuest, so bk reloads the dashboard scene.
    /// </summary>
    public virtual void guestF()
    {
        this.loginAsGuestBG.SetActive(true);
        this.loginAsGuestTxrBtn.SetActive(true);
        this.pageGuest = true;
        this.back.SetActive(true);
        this.btnF();
    }

    /// <summary>
    /// hideHowbtns and showHowbtns switch the register, how-it-works and contest-rules buttons
    /// together.
    /// </summary>
    public virtual void hideHowbtns()
    {
        this.register.SetActive(false);
        this.howitworks.SetActive(false);
        this.contestRules.SetActive(false);
        this.btnF();
    }

    public virtual void showHowbtns()
    {
        this.register.SetActive(true);
        this.howitworks.SetActive(true);
        this.contestRules.SetActive(true);
        this.btnF();
    }

    public virtual void hideGuestBG()
    {
        this.loginAsGuestBG.SetActive(false);
        this.loginAsGuestTxrBtn.SetActive(false);
        this.btnF();
    }

    /// <summary>
    /// Disables the Image and Button components rather than the object, so GameObject.Find can
    /// still locate it; oo and ff enable them again when offline.
    /// </summary>
    public virtual void hideNonetImg()
    {
        this.nonetImg.GetComponent<UnityEngine.UI.Image>().enabled = false;
        this.nonetImg.GetComponent<UnityEngine.UI.Button>().enabled = false;
    }

    /// <summary>
    /// Each flag is tested in turn with no else, so order matters: from pageWorks it shows the how
    /// buttons and sets pageHow, but the pageHow test has already passed, so one press returns to
    /// the how menu and a second to the dashboard.
    /// </summary>
    public virtual void bk()
    {
        if(this.pageGuest)
        {
            this.pageGuest = false;
            // LoadLevel does not end this method; the remaining tests, btnF and hideNonetImg still
            // run.
            Application.LoadLevel("dashboard");
        }
        if(this.pageHow)
        {
            this.mainBtns.SetActive(true);
            this.hideHowbtns();
            this.pageHow = false;
            this.back.SetActive(false);
            this.dimmer.SetActive(false);
            this.dashBoard.SetActive(true);
        }
        if(this.pageWorks)
        {
            this.showHowbtns();
            this.pageWorks = false;
            this.pageHow = true;
            this.howitworks_grp_p.SetActive(false);
        }
        if(this.pageRules)
        {
            this.showHowbtns();
            this.pageRules = false;
            this.pageHow = true;
            this.contestRulesText.SetActive(false);
        }
        if(this.pagePrize)
        {
            this.mainBtns.SetActive(true);
            this.pagePrize = false;
            this.prizePage.SetActive(false);
            this.dashBoard.SetActive(true);
            this.dimmer.SetActive(false);
            this.back.SetActive(false);
        }
        if(this.pageBank)
        {
            this.mainBtns.SetActive(true);
            this.pageBank = false;
            this.bankPage.SetActive(false);
            this.dashBoard.SetActive(true);
            this.dimmer.SetActive(false);
            this.back.SetActive(false);
        }
        if(this.pagePos)
        {
            this.mainBtns.SetActive(true);
            this.pagePos = false;
            this.top100.SetActive(false);
            this.dashBoard.SetActive(true);
            this.dimmer.SetActive(false);
            this.back.SetActive(false);
            this.kil++;
        }
        if(this.pageFree)
        {
            this.mainBtns.SetActive(true);
            this.pageFree = false;
            this.freeStuf.SetActive(false);
            this.dashBoard.SetActive(true);
            this.dimmer.SetActive(false);
            this.back.SetActive(false);
        }
        // Closes the wheel; getUserS on the userData object restores the menu through wheelEndF.
        if(this.wheel)
        {
            this.wheelGrp.SetActive(false);
            this.wheelCanvas.SetActive(false);
            var getUser = GameObject.Find("userData");
            getUser.SendMessage("wheelEndF");
            this.back.SetActive(false);
            this.wheel = false;
        }
        // Runs whichever page was closed, even if no flag was set.
        this.btnF();
        this.hideNonetImg();
    }

    public virtual void hideBackBtn()
    {
        this.back.SetActive(false);
    }

    /// <summary>
    /// Dismisses the already-logged-in notice shown by rr and brings back the how menu.
    /// </summary>
    public virtual void yy()
    {
        this.alreadyLoggedIn.SetActive(false);
        this.register.SetActive(true);
        this.howitworks.SetActive(true);
        this.contestRules.SetActive(true);
        this.back.SetActive(true);
        this.dimmer.SetActive(false);
        this.btnF();
    }

    /// <summary>
    /// Continues as guest: checkNet is told to playOfflineF, the name is shown as Guest, and the
    /// guest prompt and any invalid-login notice close.
    /// </summary>
    public virtual void gg()
    {
        this.checkNet.SendMessage("playOfflineF");
        (this.displayCurrentUser.GetComponent(typeof(userNameS)) as userNameS).username = "Guest";
        this.loginAsGuestBG.SetActive(false);
        this.loginAsGuestTxrBtn.SetActive(false);
        this.pageGuest = false;
        this.back.SetActive(false);
        this.InvalidIDPASS.SetActive(false);
        this.btnF();
    }

    public virtual void pp()
    {
        this.mainBtns.SetActive(false);
        this.prizePage.SetActive(true);
        this.dashBoard.SetActive(false);
        this.back.SetActive(true);
        this.pagePrize = true;
        this.btnF();
    }

    public virtual void kk()
    {
        this.mainBtns.SetActive(false);
        this.hideNonetImg();
        this.bankPage.SetActive(true);
        this.dashBoard.SetActive(false);
        this.back.SetActive(true);
        this.pageBank = true;
        this.btnF();
    }

    /// <summary>
    /// The top-100 page needs isNet; offline it only shows the no-net image, which bk or kk hide
    /// again.
    /// </summary>
    public virtual void oo()
    {
        if(this.isNet)
        {
            this.mainBtns.SetActive(false);
            this.top100.SetActive(true);
            this.dashBoard.SetActive(false);
            this.back.SetActive(true);
            this.pagePos = true;
            this.btnF();
        }
        else
        {
            this.nonetImg.GetComponent<UnityEngine.UI.Image>().enabled = true;
            this.nonetImg.GetComponent<UnityEngine.UI.Button>().enabled = true;
        }
    }

    public virtual void hh()
    {
        this.mainBtns.SetActive(false);
        this.dashBoard.SetActive(false);
        this.showHowbtns();
        this.back.SetActive(true);
        this.pageHow = true;
        this.btnF();
    }

    public virtual void ff()
    {
        if(this.isNet)
        {
            this.mainBtns.SetActive(false);
            this.freeStuf.SetActive(true);
            this.dashBoard.SetActive(false);
            this.dimmer.SetActive(true);
            this.back.SetActive(true);
            this.pageFree = true;
            this.btnF();
        }
        else
        {
            this.nonetImg.GetComponent<UnityEngine.UI.Image>().enabled = true;
            this.nonetImg.GetComponent<UnityEngine.UI.Button>().enabled = true;
        }
    }

    /// <summary>
    /// The else pairs with the inner if, so only btnF runs when isNet is false. Logged out it opens
    /// the login inputs over the main background; logged in it shows alreadyLoggedIn, which yy
    /// dismisses.
    /// </summary>
    public virtual void rr()
    {
        if(this.isNet)
            if(!this.loggedIn)
            {
                this.register.SetActive(false);
                this.howitworks.SetActive(false);
                this.howitworks_grp_p.SetActive(false);
                this.contestRules.SetActive(false);
                this.dimmer.SetActive(true);
                this.back.SetActive(false);
                this.dashBoard.SetActive(false);
                this.mainBG.SetActive(true);
                this.userInputs.SetActive(true);
            }
            else
            {
                this.alreadyLoggedIn.SetActive(true);
                this.register.SetActive(false);
                this.howitworks.SetActive(false);
                this.contestRules.SetActive(false);
                this.dimmer.SetActive(true);
                this.back.SetActive(false);
            }
        this.btnF();
    }

    /// <summary>
    /// Moves from the how menu to the how-it-works pages; clearing pageHow and setting pageWorks
    /// makes bk return to the how menu.
    /// </summary>
    public virtual void ww()
    {
        this.howitworks_grp_p.SetActive(true);
        this.back.SetActive(true);
        this.pageHow = false;
        this.pageWorks = true;
        this.register.SetActive(false);
        this.contestRules.SetActive(false);
        this.btnF();
    }

    /// <summary>
    /// Same pattern as ww for the contest rules text, so bk returns to the how menu.
    /// </summary>
    public virtual void cc()
    {
        this.hideHowbtns();
        this.contestRulesText.SetActive(true);
        this.pageRules = true;
        this.pageHow = false;
        this.register.SetActive(false);
        this.howitworks.SetActive(false);
        this.btnF();
    }

    /// <summary>
    /// Dismisses the invalid-login notice and sends reenter, so getUserS resets its scan counters
    /// before the next try.
    /// </summary>
    public virtual void ii()
    {
        this.InvalidIDPASS.SetActive(false);
        this.userInputs.SetActive(true);
        this.btnF();
        this.userData.SendMessage("reenter");
    }

    /// <summary>
    /// Hides all four pages, shows page h, then advances h with wrap: starting from 1 it shows
    /// pages 1, 2, 3, 0 and repeats. howitworks_grp needs at least four entries.
    /// </summary>
    public virtual void nn()
    {
        this.howitworks_grp[0].SetActive(false);
        this.howitworks_grp[1].SetActive(false);
        this.howitworks_grp[2].SetActive(false);
        this.howitworks_grp[3].SetActive(false);
        this.howitworks_grp[this.h].SetActive(true);
        this.h++;
        if(this.h == 4)
            this.h = 0;
        this.btnF();
    }

    public virtual void welcomeNotesOldUser()
    {
    }

    public virtual void welcomeNotesNewUser()
    {
    }

    /// <summary>
    /// For each touch that ended, every button is tested in turn and each hit on an active one runs
    /// its handler, so later tests see the state earlier handlers left; every listed object needs a
    /// GUITexture, because HitTest is called before the active check.
    /// </summary>
    public virtual void androidF()
    {
        if(UnityEngine.Input.touches.Length <= 0)
            return;
        for(var i = 0; i < UnityEngine.Input.touchCount; i++)
            if(UnityEngine.Input.GetTouch(i).phase == TouchPhase.Ended)
            {
                // Same effect as ii, but without btnF.
                if((this.InvalidIDPASS.GetComponent(typeof(UnityEngine.GUITexture)) as UnityEngine.GUITexture).HitTest(UnityEngine.Input.GetTouch(i).position) && this.InvalidIDPASS.active)
                {
                    this.InvalidIDPASS.SetActive(false);
                    this.userInputs.SetActive(true);
                    this.userData.SendMessage("reenter");
                }
                if((this.back.GetComponent(typeof(UnityEngine.GUITexture)) as UnityEngine.GUITexture).HitTest(UnityEngine.Input.GetTouch(i).position) && this.back.active)
                    this.bk();
                if((this.loginAsGuestTxrBtn.GetComponent(typeof(UnityEngine.GUITexture)) as UnityEngine.GUITexture).HitTest(UnityEngine.Input.GetTouch(i).position) && this.loginAsGuestTxrBtn.active)
                    this.gg();
                if((this.m1_bank.GetComponent(typeof(UnityEngine.GUITexture)) as UnityEngine.GUITexture).HitTest(UnityEngine.Input.GetTouch(i).position) && this.m1_bank.active)
                    this.kk();
                if((this.m2_prize.GetComponent(typeof(UnityEngine.GUITexture)) as UnityEngine.GUITexture).HitTest(UnityEngine.Input.GetTouch(i).position) && this.m2_prize.active)
                    this.pp();
                if((this.m3_free.GetComponent(typeof(UnityEngine.GUITexture)) as UnityEngine.GUITexture).HitTest(UnityEngine.Input.GetTouch(i).position) && this.m3_free.active)
                    this.ff();
                if((this.m4_how.GetComponent(typeof(UnityEngine.GUITexture)) as UnityEngine.GUITexture).HitTest(UnityEngine.Input.GetTouch(i).position) && this.m4_how.active)
                    this.hh();
                if((this.m5_pos.GetComponent(typeof(UnityEngine.GUITexture)) as UnityEngine.GUITexture).HitTest(UnityEngine.Input.GetTouch(i).position) && this.m5_pos.active)
                    this.oo();
                if((this.register.GetComponent(typeof(UnityEngine.GUITexture)) as UnityEngine.GUITexture).HitTest(UnityEngine.Input.GetTouch(i).position) && this.register.active)
                    this.rr();
                if((this.howitworks.GetComponent(typeof(UnityEngine.GUITexture)) as UnityEngine.GUITexture).HitTest(UnityEngine.Input.GetTouch(i).position) && this.howitworks.active)
                    this.ww();
                if((this.nextBtn.GetComponent(typeof(UnityEngine.GUITexture)) as UnityEngine.GUITexture).HitTest(UnityEngine.Input.GetTouch(i).position) && this.nextBtn.active)
                    this.nn();
                if((this.contestRules.GetComponent(typeof(UnityEngine.GUITexture)) as UnityEngine.GUITexture).HitTest(UnityEngine.Input.GetTouch(i).position) && this.contestRules.active)
                    this.cc();
                if((this.alreadyLoggedIn.GetComponent(typeof(UnityEngine.GUITexture)) as UnityEngine.GUITexture).HitTest(UnityEngine.Input.GetTouch(i).position) && this.alreadyLoggedIn.active)
                    this.yy();
            }
    }

    /// <summary>
    /// Quits the application.
    /// </summary>
    public virtual void relaunchExit()
    {
        Application.Quit();
    }

    public virtual void dimmerF()
    {
        this.dimmer.SetActive(true);
    }

    /// <summary>
    /// di records that dimmerFalse has run.
    /// </summary>
    public virtual void dimmerFalse()
    {
        this.dimmer.SetActive(false);
        this.di = 1;
    }

    /// <summary>
    /// Sent by getUserS.wheelF so the wheel can be closed through bk.
    /// </summary>
    public virtual void backBtnEnable()
    {
        this.back.SetActive(true);
    }

    public virtual void Main()
    {
    }
}
