using UnityEngine;

public class GoodsTrigger : MonoBehaviour {

		int GoodsCount=0;
		/// <summary>
		/// Ten entries. Any index into it must stay within 0 to 9.
		/// </summary>
		int[] Goods = {8,8,8,8,8,8,8,8,1,1};
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnCollisionEnter(Collision col){
	}
}
