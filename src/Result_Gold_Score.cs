/*
 * Drives a result screen whose numbers are held as text in GUIText fields. Start loads values
 * through xml_read_public and then launches timed coroutines. At one second, the awsome count is
 * added to the current score and the best score and title are settled, the current gold is counted
 * into the total, and a sound may play. At 1.3 seconds, xml_save_public saves and DbSave is shown.
 * Every frame, Update copies the four values, grouped with separators, into UILabels found by
 * name.
 */
using UnityEngine;
using System.Collections;
using System.Xml;

[RequireComponent(typeof(xml_save_public))]
[RequireComponent(typeof(xml_read_public))]

public class Result_Gold_Score : MonoBehaviour {

	public GUIText TxGoldTotal;
	public GUIText TxGoldCurrent;

	public GUIText TxScoreBest;
	public GUIText TxScoreCurrent;
	public GUIText TxAwsomeCount;

	public GameObject TitleScore;
	public GameObject TitleNewScore;

	public GameObject DbSave;

	public GameObject ScoreSound;

	// Use this for initialization
	void Start () {

		xml_read_public xmlReadPublic = GetComponent<xml_read_public>();
		xmlReadPublic.XmlReadAll();

		StartCoroutine( AwsomeAdd() );

		StartCoroutine( GoldAdd() );

		StartCoroutine( DataSave() );

		StartCoroutine( ScoreSoundPlay() );
	
	}

	void Update () {

		// Each block parses a GUIText as an int and reformats it with "#,###", so "12345" becomes
		// "12,345" under a comma-separator culture; unparsable text leaves 0, which this format
		// renders as an empty string.
		string getTextValueGT = TxGoldCurrent.guiText.text; 
		int getIntegerValueGT; 
		int.TryParse(getTextValueGT, out getIntegerValueGT); 
		string TxGoldNow = getIntegerValueGT.ToString("#,###");
		// The lookup by name runs every frame, and each named object must exist with a UILabel.
		UILabel TxGoldCountToUI = GameObject.Find( "Tx_Gold_Count" ).GetComponent<UILabel>();
		TxGoldCountToUI.text = TxGoldNow;

		string getTextValueGN = TxGoldTotal.guiText.text; 
		int getIntegerValueGN; 
		int.TryParse(getTextValueGN, out getIntegerValueGN); 
		string TxGoldTotalNow = getIntegerValueGN.ToString("#,###");
		UILabel TxGoldCountNToUI = GameObject.Find( "Tx_Gold_Count_T" ).GetComponent<UILabel>();
		TxGoldCountNToUI.text = TxGoldTotalNow;

		string getTextValueSC = TxScoreCurrent.guiText.text; 
		int getIntegerValueSC; 
		int.TryParse(getTextValueSC, out getIntegerValueSC); 
		string TxScore = getIntegerValueSC.ToString("#,###");
		UILabel TxScoreToUI = GameObject.Find( "Tx_Score" ).GetComponent<UILabel>();
		TxScoreToUI.text = TxScore;

		string getTextValueSB = TxScoreBest.guiText.text; 
		int getIntegerValueSB; 
		int.TryParse(getTextValueSB, out getIntegerValueSB); 
		string TxHighScore_count = getIntegerValueSB.ToString("#,###");
		UILabel TxHighScore_countToUI = GameObject.Find( "Tx_HighScore_count" ).GetComponent<UILabel>();
		TxHighScore_countToUI.text = TxHighScore_count;

	}
	
	IEnumerator AwsomeAdd() {
		
		yield return new WaitForSeconds(1f);
		
		string getTextValueSC = TxScoreCurrent.guiText.text; 
		int getIntegerValueSC; 
		int.TryParse(getTextValueSC, out getIntegerValueSC); 
		
		string getTextValueHS = TxScoreBest.guiText.text; 
		int getIntegerValueHS; 
		int.TryParse(getTextValueHS, out getIntegerValueHS); 
		
		string getTextValueAC = TxAwsomeCount.guiText.text; 
		int getIntegerValueAC; 
		int.TryParse(getTextValueAC, out getIntegerValueAC); 
		
		// ScoreAni runs at once up to its first yield and writes the old score; the line below
		// then writes the sum, and the animation ends on that same sum.
		StartCoroutine(ScoreAni(50, getIntegerValueSC, ( getIntegerValueSC + getIntegerValueAC ), TxScoreCurrent));

		getIntegerValueSC = getIntegerValueSC + getIntegerValueAC;

		getTextValueSC = getIntegerValueSC.ToString();

		TxScoreCurrent.guiText.text = getTextValueSC;
		
		// Example: score 800, awsome 200 and best 900 give 1000 > 900, so the best becomes 1000
		// and the new-score title shows; a tie keeps the old best and the plain title.
		if( getIntegerValueSC > getIntegerValueHS ) {

			TxScoreBest.guiText.text = getIntegerValueSC.ToString();
			
			TitleScore.SetActive( false );
			TitleNewScore.SetActive( true );
			
		} else {

			TxScoreBest.guiText.text = getIntegerValueHS.ToString();

			TitleScore.SetActive( true );
			TitleNewScore.SetActive( false );
			
		}

	}
	
	IEnumerator GoldAdd() {
		
		yield return new WaitForSeconds(1f);
		
		string getTextValueGC = TxGoldCurrent.guiText.text; 
		int getIntegerValueGC; 
		int.TryParse(getTextValueGC, out getIntegerValueGC); 
		
		string getTextValueGT = TxGoldTotal.guiText.text; 
		int getIntegerValueGT; 
		int.TryParse(getTextValueGT, out getIntegerValueGT); 
		
		// Only the total is animated and ends at total plus current gold; the current gold text is
		// left as it is.
		StartCoroutine(ScoreAni(50, getIntegerValueGT, ( getIntegerValueGT + getIntegerValueGC ), TxGoldTotal));
		
	}
	

	//**************************************************************** Xml 数据保存 *****************************************************************************

	//**************************************************************** Xml 数据保存 *****************************************************************************

	IEnumerator DataSave() {
		
		// Waits longer than the one-second coroutines, so the save follows their writes.
		yield return new WaitForSeconds(1.3f);
		
		xml_save_public runScript = GetComponent<xml_save_public>();
		runScript.XmlSave();
		
		DbSave.SetActive( true );
		
	}

	//产生动画
	IEnumerator ScoreAni(int step, int Min, int Max,GUIText targetText){

		// Integer division sets the bounds: step 50, Min 100 and Max 300 give 2 and 7, so five
		// passes show 100 to 300, one frame each, and the last pass leaves Max.
		int Min1 = Min/step;
		int Max1 = Max/step +1;

		for( int i = Min1 ; i < Max1 ; ++ i ){

			string number = Min.ToString("f0");

			targetText.text = number;

			Min += step;

			yield return new WaitForSeconds(0f);

			targetText.text = Max.ToString();
		
		}

    }


	IEnumerator ScoreSoundPlay() {
		
		yield return new WaitForSeconds(1f);

		string getTextValueAC = TxAwsomeCount.guiText.text; 
		int getIntegerValueAC; 
		int.TryParse(getTextValueAC, out getIntegerValueAC); 

		// Only these exact counts play the sound, each for longer; any other count, such as 1500,
		// plays nothing.
		if( getIntegerValueAC == 1000 ) {
			
			ScoreSound.SetActive( true );
			yield return new WaitForSeconds(0.5f);
			ScoreSound.SetActive( false );
			
		} 

		if( getIntegerValueAC == 2000 ) {
			
			ScoreSound.SetActive( true );
			yield return new WaitForSeconds(0.8f);
			ScoreSound.SetActive( false );
		} 

		if( getIntegerValueAC == 3000 ) {
			
			ScoreSound.SetActive( true );
			yield return new WaitForSeconds(1.1f);
			ScoreSound.SetActive( false );
		} 

		if( getIntegerValueAC == 4000 ) {
			
			ScoreSound.SetActive( true );
			yield return new WaitForSeconds(1.4f);
			ScoreSound.SetActive( false );
		} 

		if( getIntegerValueAC == 5000 ) {
			
			ScoreSound.SetActive( true );
			yield return new WaitForSeconds(1.7f);
			ScoreSound.SetActive( false );
		} 

		if( getIntegerValueAC == 10000 ) {
			
			ScoreSound.SetActive( true );
			yield return new WaitForSeconds(3.3f);
			ScoreSound.SetActive( false );
		} 

		
	}

}
