/*
 * Each frame shows the name DragonMain gives for Sword's current SwordKind when Def.Language is 0.
 * Other language values write fixed text instead.
 */
using UnityEngine;

public class DP1Info : MonoBehaviour {

    private TextMesh InfoText;
    
    public DragonMain main;
    public P1Sword Sword;

	void Start () 
    {
        InfoText = GetComponent<TextMesh>();
	}
	
	// Update is called once per frame
	void Update () 
    {
        if (Def.Language == 0)
        {
            InfoText.text = main.SwordName(Sword.SwordKind);            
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
