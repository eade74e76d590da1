/*
 * Keeps best times in PlayerPrefs as a three-by-three table keyed "difficulty:rank" and shows them
 * on nine text objects. Awake fills blank slots with placeholders, ranks the saved "time" into its
 * difficulty's row, then copies the nine entries to clone in row order.
 */
using UnityEngine;
using System.Globalization;
public class Display_Scores : MonoBehaviour
{
	public GameObject[] clone;
	void Awake()
	{
		for(int i=0;i<3;i++){
		      for (int j=0;j<3;j++){
		            // Empty slots get the "--:--" placeholder, which score_sort ranks as 99.99 so
		            // any real time beats it.
		            if (PlayerPrefs.GetString(i+":"+j)==string.Empty){ 
		                  PlayerPrefs.SetString(i+":"+j,"--:--");
		            }
		      }
		}

		if(PlayerPrefs.GetString("time")!=string.Empty){
		      if(PlayerPrefs.GetString("difficulty")=="hard"){
		            score_sort(2);
		      }
		      else if(PlayerPrefs.GetString("difficulty")=="normal"){
		            score_sort(1);
		      }
		      else{
		            // Any other difficulty value, including none, uses row 0.
		            score_sort(0);
		      }

		}
		int k=0;
		for(int i=0;i<3;i++){
		      for (int j=0;j<3;j++){
		            // clone needs at least nine entries, each with a TextMesh child.
		            clone[k].GetComponentInChildren<TextMesh>().text=PlayerPrefs.GetString(i+":"+j);
		            k=k+1;
		      }
		}
	}
	void score_sort(int dif)
	{         
		// The colon becomes a point, so "01:30" parses as 1.30; lower is better.
		float s= float.Parse(PlayerPrefs.GetString("time").Replace(":","."), CultureInfo.InvariantCulture);   
		float s2;   
		for(int i=0;i<3;i++){       
			if(PlayerPrefs.GetString(dif+":"+i)=="--:--" || PlayerPrefs.GetString(dif+":"+i)==string.Empty){         
				s2=99.99f;       
			}       
			else{          
				s2= float.Parse(PlayerPrefs.GetString(dif+":"+i).Replace(":","."), CultureInfo.InvariantCulture);       
			}       
			if(s<s2){         
				// Shift lower ranks down one slot, dropping the old third.
				for(int j=2;j>i;j--){                
					PlayerPrefs.SetString(dif+":"+j,PlayerPrefs.GetString(dif+":"+(j-1)));    
				}          
				PlayerPrefs.SetString(dif+":"+i, PlayerPrefs.GetString("time"));
				i=3;       
			}       
			else if(s==s2){          
				// An equal time ends the scan without storing a duplicate.
				i=3;       
			}   
		}
	}
	float P_Left(float dist,GameObject gb)
	{
		return -Screen.width/2+Screen.width*dist+gb.transform.localScale.x/2;
	}
	float P_Top(float dist,GameObject gb)
	{
		return +Screen.height/2-Screen.height*dist-gb.transform.localScale.y/2;
	}

}
