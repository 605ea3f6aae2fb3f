/*
 * Draws a lit overlay over each on-screen button whose countdown field is still positive, then
 * lowers that countdown by the elapsed frame time, so an overlay stays visible until its value
 * falls to zero or below. The single method reads and writes many per-button fields and arrays of
 * the partial class, and the countdowns only advance when it is called.
 */
using UnityEngine;

public partial class UserInfoF : MonoBehaviour{
	/// <summary>
	/// Each block draws before subtracting, so any positive countdown shows for at least one call;
	/// nothing is clamped, so a finished countdown ends at or below zero and stays there.
	/// </summary>
	public virtual void Draw_ButtonShrink()
	{
		int i;
	    // The seven side buttons share one texture at x 863, with rows 66 pixels apart from y 14
	    // down to y 476.
	    if(lSHKBack>0){
		  PubF.DrawSimpleTexture(TexSH_back_button_light, 863,14);	      
		  lSHKBack=lSHKBack-RunV.gTimeElapsed;
		}
		if (lSHKButton1 > 0)
        {
            PubF.DrawSimpleTexture(TexSH_back_button_light, 863, 80);
            lSHKButton1 = lSHKButton1 - RunV.gTimeElapsed;
        }
		if (lSHKButton2 > 0)
        {
            PubF.DrawSimpleTexture(TexSH_back_button_light, 863, 146);
            lSHKButton2 = lSHKButton2 - RunV.gTimeElapsed;
        }
		if (lSHKButton3 > 0)
        {
            PubF.DrawSimpleTexture(TexSH_back_button_light, 863, 212);
            lSHKButton3 = lSHKButton3 - RunV.gTimeElapsed;
        }
		if (lSHKButton4 > 0)
        {
            PubF.DrawSimpleTexture(TexSH_back_button_light, 863, 278);
            lSHKButton4 = lSHKButton4 - RunV.gTimeElapsed;
        }
		if (lSHKButton5 > 0)
        {
            PubF.DrawSimpleTexture(TexSH_back_button_light, 863, 344);
            lSHKButton5 = lSHKButton5 - RunV.gTimeElapsed;
        }
		if (lSHKButton6 > 0)
        {
            PubF.DrawSimpleTexture(TexSH_back_button_light, 863, 410);
            lSHKButton6 = lSHKButton6 - RunV.gTimeElapsed;
        }
		if (lSHKButton7 > 0)
        {
            PubF.DrawSimpleTexture(TexSH_back_button_light, 863, 476);
            lSHKButton7 = lSHKButton7 - RunV.gTimeElapsed;
        }
	    // ranking L?
	    if (lSHKRankPrev > 0)
        {
            PubF.DrawSimpleTexture(TexUD_ranking_page_L_light, 38, 4);
            lSHKRankPrev = lSHKRankPrev - RunV.gTimeElapsed;
        }
        // ranking R?
        if (lSHKRankNext > 0)
        {
            PubF.DrawSimpleTexture(TexUD_ranking_page_R_light, 772, 4);
            lSHKRankNext = lSHKRankNext - RunV.gTimeElapsed;
        }
	    if (lSHKChangeName>0)
        {
          PubF.DrawSimpleTexture(TexUD_button_name_light,524,38);
          lSHKChangeName=lSHKChangeName-RunV.gTimeElapsed;
        }
	    if (lSHKAddConfirm>0)
        {
	      PubF.DrawSimpleTexture(TexUD_add_fds_box_OK_light,617,251);
	      lSHKAddConfirm=lSHKAddConfirm-RunV.gTimeElapsed;
	    }
	    // Index 0 of each row array is skipped and index i draws at row i-1, so for these rows i=3
	    // gives y 97+2*46=189.
	    for(i=1;i<lSHKFDDelete.Length;i++){
	      if(lSHKFDDelete[i]>0){
	          PubF.DrawSimpleTexture(TexUD_btn_Delete_Fds_light,769,97+(i-1)*46);
   	          lSHKFDDelete[i]=lSHKFDDelete[i]-RunV.gTimeElapsed;
	      }
	    }
	    // Both horse-count arrays use 42-pixel rows: this one at x 735 starting from y 137, the
	    // next at x 765 starting from y 98.
	    for(i=1;i<lSHKChampNoofHorse.Length;i++){
	      if(lSHKChampNoofHorse[i]>0){
	          PubF.DrawSimpleTexture(TexUD_btn_6star_select_light,735,137+(i-1)*42);
   	          lSHKChampNoofHorse[i]=lSHKChampNoofHorse[i]-RunV.gTimeElapsed;
	      }
	    }
	    for(i=1;i<lSHKCupChampNoofHorse.Length;i++){
	      if(lSHKCupChampNoofHorse[i]>0){
	          PubF.DrawSimpleTexture(TexUD_btn_6star_select_2_light,765,98+(i-1)*42);
   	          lSHKCupChampNoofHorse[i]=lSHKCupChampNoofHorse[i]-RunV.gTimeElapsed;
	      }
	    }
	    // The six remaining buttons reuse the back-button overlay in a grid, with columns at x
	    // 463, 560, 657 and 754 (97 apart) on rows y 174 and 236.
	    if (lSHKFDJockey>0)
        {
	      PubF.DrawSimpleTexture(TexSH_back_button_light,463,174);
	      lSHKFDJockey=lSHKFDJockey-RunV.gTimeElapsed;
	    }
	    if (lSHKFDAI>0)
        {
	      PubF.DrawSimpleTexture(TexSH_back_button_light,560,174);
	      lSHKFDAI=lSHKFDAI-RunV.gTimeElapsed;
	    }
	    if (lSHKFDChampJockey>0)
        {
	      PubF.DrawSimpleTexture(TexSH_back_button_light,657,174);
	      lSHKFDChampJockey=lSHKFDChampJockey-RunV.gTimeElapsed;
	    }
	    if (lSHKFDChampAI>0)
        {
	      PubF.DrawSimpleTexture(TexSH_back_button_light,754,174);
	      lSHKFDChampAI=lSHKFDChampAI-RunV.gTimeElapsed;
	    }
	    if (lSHKFDCupChampJockey>0)
        {
	      PubF.DrawSimpleTexture(TexSH_back_button_light,463,236);
	      lSHKFDCupChampJockey=lSHKFDCupChampJockey-RunV.gTimeElapsed;
	    }
	    if (lSHKFDCupChampAI>0)
        {
	      PubF.DrawSimpleTexture(TexSH_back_button_light,560,236);
	      lSHKFDCupChampAI=lSHKFDCupChampAI-RunV.gTimeElapsed;
	    }
	}
}
