/*
 * Posts the logged-in player's stats to a web endpoint, then fills a list of UI rows with the top
 * scores it returns. Enabling the object hides the rows and, only when the player is logged in,
 * chains PostPlayerData into GetLeaderboardData through their coroutines, so the list is fetched
 * after the save succeeds. Each returned entry fills the row at its position, and a separate
 * coroutine loads that row's picture.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

using GS;

public class LeaderboardManager : MBEnhancer
{
    /// <summary>
    /// Endpoint for both the save and the fetch; the action field selects the operation.
    /// </summary>
    public string apiURL = "https://leaderboard.example/api.php";
    /// <summary>
    /// Sent as app_secret with every request.
    /// </summary>
    const string appSecret = "YOUR_APP_SECRET";

    public GameObject lbParent;
    public GameObject loadingLbObj;
    /// <summary>
    /// Background colors for ranks 1 to 3; it needs at least three entries, or SetItemValues
    /// throws.
    /// </summary>
    public Color[] leaderboardColors;
    [HideInInspector]
    public ListItemLeaderboard[] listLeaderboard;

    delegate void LoadPictureCallback(Texture2D texture, int index);

    void Start()
    {
        listLeaderboard = lbParent.GetComponentsInChildren<ListItemLeaderboard>();

        foreach (ListItemLeaderboard l in listLeaderboard)
        {
            l.gameObject.SetActive(false);
        }

    }

    void OnEnable()
    {
        foreach (ListItemLeaderboard l in listLeaderboard)
        {
            l.gameObject.SetActive(false);
        }

        // Without a login, nothing is posted or fetched, and the loading indicator is not turned
        // on.
        if (Facebook.Unity.FB.IsLoggedIn)
        {
            loadingLbObj.SetActive(true);
            PostPlayerData();

        }


    }


    /// <summary>
    /// Downloads the picture at url and, if a texture came back, sets it as a sprite with a
    /// centered pivot on the row at index.
    /// </summary>
    IEnumerator LoadPicRoutine(string url, int index)
    {
        WWW www = new WWW(url);
        yield return www;

        Texture2D texture = www.texture;
        www.Dispose();
        if (texture != null)
        {
            Sprite sp = Sprite.Create(texture, new Rect(0f, 0f, texture.width, texture.height), new Vector2(0.5f, 0.5f));
            listLeaderboard[index].imgPic.sprite = sp;
        }

    }

    void SetItemValues(string id, string fName, string fScore, int index, string picURL)
    {
        listLeaderboard[index].AssignValues(id, fName, fScore, (index + 1).ToString(), picURL);
        // Only the first three rows are tinted; index 0 is rank 1.
        if (index < 3)
        {
            listLeaderboard[index].bgImage.color = leaderboardColors[index];
        }

    }




    public void PostPlayerData()
    {
        print("Posting Data");
        WWWForm form = new WWWForm();

        form.AddField("action", "save_my_record");
        form.AddField("user_name", PlayerData.playerName);
        form.AddField("app_secret", appSecret);
        form.AddField("facebook_id", PlayerData.playerID);
        // Lives and diamonds are sent as strings; current_level is always 0 here.
        form.AddField("pending_life", gameState.GameLives.ToString());
        form.AddField("total_score", gameState.HighScore);
        form.AddField("current_level", 0);
        form.AddField("currency", gameState.GameDiamonds.ToString());
        form.AddField("image", WWW.EscapeURL(PlayerData.playerImageURL));

        WWW www = new WWW(apiURL, form);

        StartCoroutine(PostPlayerDataRoutine(www));

    }

    IEnumerator PostPlayerDataRoutine(WWW www)
    {
        yield return www;
        // The leaderboard is requested only after the save succeeded. On an error it is not
        // requested, and loadingLbObj stays active.
        if (string.IsNullOrEmpty(www.error))
        {
            print("Posted Data!");
            GetLeaderboardData();

        }
        else
        {
            print(www.error);

        }
        www.Dispose();

    }

    public void GetLeaderboardData()
    {
        print("Started !!! Getting Leaderboard Data From Server!");
        WWWForm form = new WWWForm();

        form.AddField("action", "get_record");
        form.AddField("app_secret", appSecret);
        form.AddField("no_of_top_users", "10");

        WWW www = new WWW(apiURL, form);

        StartCoroutine(GetLeaderboardDataRoutine(www));

    }

    IEnumerator GetLeaderboardDataRoutine(WWW www)
    {
        yield return www;

        if (string.IsNullOrEmpty(www.error))
        {
            JSONObject json = new JSONObject(www.text);
            JSONObject dataArray = json["data"];
            // Entry i goes to row i, so listLeaderboard needs as many rows as the entries
            // returned, up to the 10 requested.
            for (int i = 0; i < dataArray.Count; i++)
            {
                string id = dataArray[i]["facebook_id"].str;
                string pName = dataArray[i]["user_name"].str;
                string totalScore = dataArray[i]["total_score"].str;
                string imgURL = WWW.UnEscapeURL(dataArray[i]["image"].str);

                SetItemValues(id, pName, totalScore, i, imgURL);
                StartCoroutine(LoadPicRoutine(imgURL, i));
            }

            loadingLbObj.SetActive(false);

            print("Got Leaderboard Data");

        }
        else
        {
            print(www.error);
        }
        www.Dispose();


    }

}
