/*
 * Runs a car showroom screen that shows one of three objects in Cars at a time. Next and Previous
 * cycle through them and set the price text and Buy button from ownership flags saved in
 * PlayerPrefs. Each frame, Update parses the shown price back into carPrice. buy compares that
 * value to the saved cash, then takes the money and saves the ownership flag. goNext stores the
 * chosen index as "SelectedCar", which destroyice later reads. Every button handler first asks
 * UIData for an ad and plays the click sound when sound is on.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class StoreManager : MonoBehaviour {

    public List<GameObject> Cars = new List<GameObject>();
  
    public GameObject BuyBtn;
    public Text priceTxt;
    public Text currentCash;
    public GameObject priceTag;
    public Button btnNext;
    public GameObject notificationPanel;

    /// <summary>
    /// Position in Cars of the car on show. The handlers only move it among 0, 1 and 2, so Cars
    /// needs at least three entries.
    /// </summary>
    public int index;
   
    private string C_price;
    private int carPrice;

    public AudioClip btnsound;
    /// <summary>
    /// PlayerPrefs keys for ownership flags. car3 marks the car at index 1, car4 the car at index
    /// 2, and car2 is only read when returning to index 0.
    /// </summary>
    string car2="car2", car3="car3", car4="car4"  ;
    /// <summary>
    /// Written as the ownership flag. The checks compare the saved key against 1, so a car counts
    /// as locked until this is saved.
    /// </summary>
    int value = 1;
	// Use this for initialization
    void Awake()
    {
        // Time.timeScale persists across scene loads, so it is reset here to make the store run at
        // normal speed whatever the previous scene left it at.
        Time.timeScale = 1;
    }
	/// <summary>
	/// Shows the first car with no Buy button and a "$0" price, so Update parses a price of 0 from
	/// the first frame.
	/// </summary>
	void Start () {
        UIData._Instance.ShowAd("main");
        index = 0;
        Cars[index].SetActive(true);
        currentCash.text = PlayerPrefs.GetInt("cash").ToString();
       
        BuyBtn.SetActive(false);
        priceTxt.text = "$0";
	}
	
	// Update is called once per frame
	void Update () {

        // Drops the first character of the price text and parses the rest, e.g. "$20000" becomes
        // carPrice 20000. Any price text must therefore be one leading symbol followed only by
        // digits, or int.Parse throws.
        C_price = priceTxt.text.Substring(1, priceTxt.text.Length - 1);
        carPrice = int.Parse(C_price);

        // Rewrites the cash text every frame, replacing the bare number set in Start with a
        // "$"-prefixed value.
        currentCash.text = "$"+ PlayerPrefs.GetInt("cash");


	}
    /// <summary>
    /// Steps forward 0→1→2→0. For example, from index 0 with "car3" unsaved, car 1 is shown with
    /// Buy visible and "$20000", which Update then turns into carPrice 20000.
    /// </summary>
    public void Next() {

        UIData._Instance.ShowAd("main");
        // Sound plays when SoundStatus is "ON" or has never been saved, since GetString returns an
        // empty string for a missing key.
        if (PlayerPrefs.GetString("SoundStatus") == "ON" || PlayerPrefs.GetString("SoundStatus") == string.Empty)
        {
            GetComponent<AudioSource>().PlayOneShot(btnsound, 5f);
        }
        if (index == 0)
        {
            Cars[index].SetActive(false);
            index++;
            Cars[index].SetActive(true);
            if(PlayerPrefs.GetInt(car3)!=1)
            {
                BuyBtn.SetActive(true);
                priceTag.SetActive(true);
                priceTxt.text = "$20000";

            }
            else
            {
                BuyBtn.SetActive(false);
                priceTag.SetActive(true);
                priceTxt.text = "$0";
            }

            print("sss" + index);
        }
        else if (index == 1)
        {
            Cars[index].SetActive(false);
            index++;
            Cars[index].SetActive(true);
            if (PlayerPrefs.GetInt(car4)!=1)
            {
                BuyBtn.SetActive(true);
                priceTag.SetActive(true);
                print("aaaaaaa");
                priceTxt.text = "$50000";

            }
            else
            {

                BuyBtn.SetActive(false);
                priceTag.SetActive(true);
                priceTxt.text = "$0";
            }

            print("sss" + index);
        }
        else if (index == 2)
        {
            Cars[index].SetActive(false);
            index = 0;
            Cars[index].SetActive(true);

            if (PlayerPrefs.GetInt(car2)!=1         )
            {
                BuyBtn.SetActive(false);
                priceTag.SetActive(true);
                priceTxt.text = "$0";

            }
            else
            {

                BuyBtn.SetActive(false);
                priceTag.SetActive(true);
                priceTxt.text = "$0";
            }

        }
     
    }
    /// <summary>
    /// Steps backward 0→2→1→0, setting the same prices as Next for each car.
    /// </summary>
    public void Previous() {

        UIData._Instance.ShowAd("main");
        if (PlayerPrefs.GetString("SoundStatus") == "ON" || PlayerPrefs.GetString("SoundStatus") == string.Empty)
        { GetComponent<AudioSource>().PlayOneShot(btnsound, 5f); }



                if (index == 0)
                {
                    Cars[index].SetActive(false);
                    index = 2;
                    Cars[index].SetActive(true);
                    if (PlayerPrefs.GetInt(car4 )!=1)
                    {
                        BuyBtn.SetActive(true);
                        priceTag.SetActive(true);
                        priceTxt.text = "$50000";

                    }
                    else
                    {

                        BuyBtn.SetActive(false);
                        priceTag.SetActive(true);
                        priceTxt.text = "$0";
                    }

                }
                else if (index == 1)
                {
                    Cars[index].SetActive(false);
                    index--;
                    Cars[index].SetActive(true);
                    // On reaching index 0 the price tag is hidden as well, whereas Next leaves it
                    // visible there.
                    BuyBtn.SetActive(false);
                    priceTag.SetActive(false);
                    priceTxt.text = "$0";

                }
                else if (index == 2)
                {
                    Cars[index].SetActive(false);
                    index--;
                    Cars[index].SetActive(true);
                    if (PlayerPrefs.GetInt(car3) != 1)
                    {
                        BuyBtn.SetActive(true);
                        priceTag.SetActive(true);
                        priceTxt.text = "$20000";
                    }
                    else
                    {
                        BuyBtn.SetActive(false);
                        priceTag.SetActive(true);
                        priceTxt.text = "$0";
                    }

                }
            
   
	}
    /// <summary>
    /// Charges whatever price Update last parsed from the text. For example, with cash 30000 at
    /// index 1 showing "$20000", car3 is saved as 1 and cash becomes 10000.
    /// </summary>
    public void buy()
    {

        UIData._Instance.ShowAd("main");
        if (PlayerPrefs.GetString("SoundStatus") == "ON" || PlayerPrefs.GetString("SoundStatus") == string.Empty)
        {
            GetComponent<AudioSource>().PlayOneShot(btnsound, 5f);
        }

        Debug.Log("RemainingCash"+ PlayerPrefs.GetInt("cash"));

        // At index 0 the price is 0, so this passes but neither branch below runs; only the price
        // tag is hidden.
        if (PlayerPrefs.GetInt("cash") >= carPrice)
        {
            if(index==1)
            {
                PlayerPrefs.SetInt(car3, value);
				priceTxt.text = "$0";
                BuyBtn.SetActive(false);
				
                // Cash is read again and reduced by the parsed price before being saved back.
                PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - carPrice);
                Debug.Log(PlayerPrefs.GetInt("cash"));
            }
            if (index == 2)
            {
                PlayerPrefs.SetInt(car4, value);
				priceTxt.text = "$0";
                BuyBtn.SetActive(false);
                PlayerPrefs.SetInt("cash",PlayerPrefs.GetInt("cash")-carPrice);
            }

            priceTag.SetActive(false);

        }
        else
        {
            
            // With too little cash, the notice shows and is hidden by name through Invoke two
            // seconds later.
            notificationPanel.SetActive(true);
            Invoke("HideNotification", 2);

        }
    }
    public void goBack()
    {
        UIData._Instance.ShowAd("main");
        if (PlayerPrefs.GetString("SoundStatus") == "ON" || PlayerPrefs.GetString("SoundStatus") == string.Empty)
        {
            GetComponent<AudioSource>().PlayOneShot(btnsound, 5f);
        }
        Application.LoadLevel("MainMenu");
    }
    public void goNext()
    {
        UIData._Instance.ShowAd("main");
        if (PlayerPrefs.GetString("SoundStatus") == "ON" || PlayerPrefs.GetString("SoundStatus") == string.Empty)
        {
            GetComponent<AudioSource>().PlayOneShot(btnsound, 5f);
        }
        // Leaves for level selection only when Buy is hidden, meaning the car shown is free or
        // owned.
        if (!BuyBtn.activeSelf)
        {
            Application.LoadLevel("Levelselection");
        }
        // Saved after the LoadLevel call and also when the car is still locked, so "SelectedCar"
        // always ends up holding the index on show.
        PlayerPrefs.SetInt("SelectedCar",index);

    }
   
    public void HideNotification()
    {
       
        notificationPanel.SetActive(false);

    }

    /// <summary>
    /// Asks UIData to start a purchase of the "removeads" product.
    /// </summary>
    public void zhifu()
    {
        print("支付");
        UIData._Instance.buyshow("removeads");
    }
	
	/// <summary>
	/// Only the "removeads" product id has an effect: it saves "ads" as 1 and hides the banner ad.
	/// Other ids are ignored.
	/// </summary>
	public void buysuccess(string pid)
    {
     

        if (pid == "removeads")
        {
            PlayerPrefs.SetInt("ads", 1);
            UIData._Instance.hideAdBN();
        }

    }
}
