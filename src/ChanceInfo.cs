/*
 * Each frame rewrites the attached TextMesh based on Def.Language. For language 0 it shows the
 * sword name one past main's next number, followed by main's current success chance as a
 * percentage.
 */
using UnityEngine;

public class ChanceInfo : MonoBehaviour {

    private TextMesh InfoText;
    public DragonMain main;
	void Start () 
    {
        InfoText = GetComponent<TextMesh>();
	}
	
	
	void Update () 
    {
        if (Def.Language == 0)
        {
            InfoText.text = "강화가 성공시\n" + main.SwordName(main.GetNextSwordNumber() + 1) + " 획득\n성공 확률 : " + main.GetChance() + "%";            
        }
        else if (Def.Language == 1)
        {
            InfoText.text = "1.バスケットボール";
        }
        else
        {
            InfoText.text = "1.Basket Ball";
        }		
	}
}
