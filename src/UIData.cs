/*
 * Keeps one persistent bridge between the game and the Android activity: the first UIData survives
 * scene loads as _Instance, and the activity object is fetched once into the static s_jo. Other
 * scripts call through _Instance to show ads and banners, start purchases or quit, each by calling
 * a named static Java method. Java calls back SwitchPay and buysuccess; buysuccess is forwarded to
 * the StoreManager in the current scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class UIData : MonoBehaviour
{
	public int Switch;
	public static AndroidJavaObject s_jo;
	void Awake()
	{
		if (_Instance == null)
		{
			DontDestroyOnLoad(this.gameObject);
			_Instance = this;
		}
		else if (_Instance != this)
		{
			Destroy(this.gameObject);
		}
		// Runs even on a duplicate that is about to be destroyed, but the null check on the static
		// s_jo makes repeat calls do nothing.
		AndroidSingle();
		print("awake");
	}
	public void AndroidSingle()
	{
		if (s_jo == null)
		{

			AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");

			s_jo = jc.GetStatic<AndroidJavaObject>("currentActivity");

			if (s_jo == null)

			{

				Debug.LogError("get static object fail***");

			}

			else

			{

				Debug.Log("jni init finish");

			}

		}

	}
	public void ShowAd(string a)
	{
		Debug.Log("开始调用安卓");

		// Only the banner methods guard against a null s_jo; this and the other calls expect
		// AndroidSingle to have succeeded.
		s_jo.CallStatic("showAdInGame", a);
		Debug.Log("显示广告0");

	}

	public void ShowAdXX()
	{
		Debug.Log("开始调用安卓");

		s_jo.CallStatic("showVideoInGame");
		Debug.Log("显示广告1");

	}

	public void ShowAdZS()
	{
		Debug.Log("开始调用安卓");

		s_jo.CallStatic("exitGame", "2");
		Debug.Log("显示广告2");

	}

	public void ShowAdBN()
	{
		Debug.Log("开始调用安卓");
		if(s_jo!=null)
		{
			s_jo.CallStatic("showBannerInGame");
		}
		Debug.Log("显示广告3");

	}
	public void hideAdBN()
	{
		Debug.Log("开始调用安卓");
		if(s_jo!=null)
		{
			s_jo.CallStatic("hideBannerInGame");
		}
		Debug.Log("显示广告4");

	}
	/// <summary>
	/// Called from the Java side by message; value must be an integer string or int.Parse throws.
	/// </summary>
	public void SwitchPay(string value)
	{
		Switch = int.Parse(value);

		Debug.Log("==========java调用Unity+++++++++==call set ad switchUnity" + value);

	}

	public void UnityStar()				//   //游戏开始 向jave 报告
	{
		s_jo.CallStatic("JavaStar");
		Debug.Log("==========调用java+++++++++==JavaStar");
	}

	public void buyshow(string pid)
	{


		s_jo.CallStatic("startbuy", pid);

	}
    public static bool isNewDay()
    {

            // The first call on a new date appends '/' plus the long date string to AllDay and
            // returns true. Later calls that day find it and return false, so the stored string
            // grows by one entry per day.
            if (!PlayerPrefs.GetString("AllDay").Contains(System.DateTime.Now.ToLongDateString()))
            {
                string allDay = PlayerPrefs.GetString("AllDay");
                PlayerPrefs.SetString("AllDay", allDay + '/' + System.DateTime.Now.ToLongDateString());
                return true;

            }
            else
            {
                return false;
            }
    }


	public void QuitGame()
	{
		Debug.Log("开始调用安卓");

		s_jo.CallStatic("QuitGame");
		Debug.Log("退出游戏");

	}


	void Update()
	{
	}

	//概率
	public bool Probability(int percent)
    {
		// The int overload excludes 100, so roll is 0 to 99: percent 30 succeeds on 30 of 100
		// values, 0 never succeeds and 100 always does.
		int roll = Random.Range(0, 100);
		if (roll < percent)
		{
			return true;
		}
		return false;
    }

	//购买成功后触发方法
	public void buysuccess(string pid)
    {
		GameObject storeManager = GameObject.Find("StoreManager");
		storeManager.GetComponent<StoreManager>().buysuccess(pid);

    }





	public static UIData _Instance = null;

}
