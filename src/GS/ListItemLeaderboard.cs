using UnityEngine;
using UnityEngine.UI;

namespace GS {
	public class ListItemLeaderboard : MonoBehaviour {

		public Image imgPic;
		public Image bgImage;
		public Text txtName;
		public Text txtScore;
		public Text txtRank;

		public void AssignValues(string id, string name, string score, string rank, string picURL) {
			this.txtName.text = name;
			this.txtScore.text = score;
			this.txtRank.text = rank;
			this.gameObject.SetActive(true);
		}
	}
}
