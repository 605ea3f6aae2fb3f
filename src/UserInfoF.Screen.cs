using UnityEngine;

public partial class UserInfoF:MonoBehaviour{

	public virtual void Init_Button () {
		//按鈕定位
		Input.ResetInputAxes();
		Input.multiTouchEnabled = false;		//多重觸控
		// Clearing the last-button name and its interval in PubF starts this screen with no button
		// remembered as pressed.
		PubF.gButLastStr = string.Empty;
		PubF.gButInterval = 0;
		//主頁
		ButMainBack = new Rect(PubF.ALeft(866),PubF.ATop(13),PubF.AWidth(90),PubF.AHeight(54));
		ButMainFB = new Rect(PubF.ALeft(866),PubF.ATop(79),PubF.AWidth(90),PubF.AHeight(54));
		ButMainCupWin = new Rect(PubF.ALeft(866),PubF.ATop(145),PubF.AWidth(90),PubF.AHeight(54));
		ButMainRefresh = new Rect(PubF.ALeft(866),PubF.ATop(211),PubF.AWidth(90),PubF.AHeight(54));
		ButMainFriendRanking = new Rect(PubF.ALeft(866),PubF.ATop(277),PubF.AWidth(90),PubF.AHeight(54));
		// The name button and the four ranking buttons to its right form a second column at x 603,
		// each 219x59, placed 70 units apart (37, 107, 177, 247).
		ButMainChangeName = new Rect(PubF.ALeft(526),PubF.ATop(39),PubF.AWidth(54),PubF.AHeight(43));		//修改名字
		ButMainChampRanking = new Rect(PubF.ALeft(603),PubF.ATop(37),PubF.AWidth(219),PubF.AHeight(59));	//個人排行
		ButMainCupChamp = new Rect(PubF.ALeft(603),PubF.ATop(107),PubF.AWidth(219),PubF.AHeight(59));		//杯賽排行
		ButMainGroupChamp = new Rect(PubF.ALeft(603),PubF.ATop(177),PubF.AWidth(219),PubF.AHeight(59));	//團體排行
		ButMainHorseChamp = new Rect(PubF.ALeft(603),PubF.ATop(247),PubF.AWidth(219),PubF.AHeight(59));	//馬匹排行
		ButMainWorldRanking = new Rect(PubF.ALeft(34),PubF.ATop(341),PubF.AWidth(186),PubF.AHeight(54));	//世界排名
		//運彩表格
		ButCWBack = new Rect(PubF.ALeft(866),PubF.ATop(13),PubF.AWidth(90),PubF.AHeight(54));			//返回
		ButCWFB = new Rect(PubF.ALeft(866),PubF.ATop(79),PubF.AWidth(90),PubF.AHeight(54));				//分享FB
		ButCWChange = new Rect(PubF.ALeft(866),PubF.ATop(145),PubF.AWidth(90),PubF.AHeight(54));		//交換
		// The four grade tabs share top 55 and size 193x65, and each starts 205 units right of the
		// last: 23, 228, 433, 638.
		ButCWINT = new Rect(PubF.ALeft(23),PubF.ATop(55),PubF.AWidth(193),PubF.AHeight(65));			//INT
		ButCWG1 = new Rect(PubF.ALeft(228),PubF.ATop(55),PubF.AWidth(193),PubF.AHeight(65));			//G I
		ButCWG2 = new Rect(PubF.ALeft(433),PubF.ATop(55),PubF.AWidth(193),PubF.AHeight(65));			//G II
		ButCWG3 = new Rect(PubF.ALeft(638),PubF.ATop(55),PubF.AWidth(193),PubF.AHeight(65));			//G III
		ButCWJockey = new Rect(PubF.ALeft(435),PubF.ATop(477),PubF.AWidth(193),PubF.AHeight(73));		//自己村馬
		ButCWAI = new Rect(PubF.ALeft(641),PubF.ATop(477),PubF.AWidth(193),PubF.AHeight(73));			//AI村馬
		//時光隧道(個人時間記錄)
		ButCMBack = new Rect(PubF.ALeft(866),PubF.ATop(13),PubF.AWidth(90),PubF.AHeight(54));			//返回
		// With gOpenJockey set, the jockey and AI buttons take slots 79 and 145 and history drops
		// to 211. Otherwise history moves up to slot 79, and ButCMJockey and ButCMAI are not
		// assigned here.
		if (LangF.gOpenJockey == true){
            ButCMJockey = new Rect(PubF.ALeft(866), PubF.ATop(79), PubF.AWidth(90), PubF.AHeight(54));		//自己村馬
            ButCMAI = new Rect(PubF.ALeft(866), PubF.ATop(145), PubF.AWidth(90), PubF.AHeight(54));			//AI村馬
            ButCMHistory = new Rect(PubF.ALeft(866), PubF.ATop(211), PubF.AWidth(90), PubF.AHeight(54));		//歷年紀錄
		}else ButCMHistory = new Rect(PubF.ALeft(866), PubF.ATop(79), PubF.AWidth(90), PubF.AHeight(54));		//歷年紀錄
		// Previous and next page buttons sit at the very top (top 0), on the left at x 25 and on
		// the right at x 750.
		ButCMRankPrev = new Rect(PubF.ALeft(25),PubF.ATop(0),PubF.AWidth(75),PubF.AHeight(50));			//上一頁
		ButCMRankNext = new Rect(PubF.ALeft(750),PubF.ATop(0),PubF.AWidth(75),PubF.AHeight(50));			//下一頁
		ButCMHistoryJockey = new Rect(PubF.ALeft(866),PubF.ATop(79),PubF.AWidth(90),PubF.AHeight(54));		//自己村馬
		ButCMHistoryAI = new Rect(PubF.ALeft(866),PubF.ATop(145),PubF.AWidth(90),PubF.AHeight(54));		//AI村馬
		ButCMHistoryRankPrev = new Rect(PubF.ALeft(25),PubF.ATop(0),PubF.AWidth(75),PubF.AHeight(50));		//上一頁
		ButCMHistoryRankNext = new Rect(PubF.ALeft(750),PubF.ATop(0),PubF.AWidth(75),PubF.AHeight(50));		//下一頁
		//排行表格()
		int i;
		// Index 0 is never assigned, and rows start at 1. Each row is 42 units lower and 41 high,
		// which leaves a 1-unit gap. For example, i=1 gives top 139 and i=3 gives 139+2*42=223.
		for (i=1;i<ButCMNoofHorse.Length;i++){
			ButCMNoofHorse[i] = new Rect(PubF.ALeft(737),PubF.ATop(139+((i-1)*42)),PubF.AWidth(102),PubF.AHeight(41));
		}
		//隨時排行榜(個人時間記錄)
		ButCCMBack = new Rect(PubF.ALeft(866),PubF.ATop(13),PubF.AWidth(90),PubF.AHeight(54));			//返回
		// Same layout switch as the time-record page: the history button takes slot 211 when
		// gOpenJockey is set and slot 79 when it is not.
		if (LangF.gOpenJockey == true){
            ButCCMJockey = new Rect(PubF.ALeft(866), PubF.ATop(79), PubF.AWidth(90), PubF.AHeight(54));		//自己村馬
            ButCCMAI = new Rect(PubF.ALeft(866), PubF.ATop(145), PubF.AWidth(90), PubF.AHeight(54));			//AI村馬
            ButCCMHistory = new Rect(PubF.ALeft(866), PubF.ATop(211), PubF.AWidth(90), PubF.AHeight(54));		//歷年紀錄
		}else ButCCMHistory = new Rect(PubF.ALeft(866),PubF.ATop(79),PubF.AWidth(90),PubF.AHeight(54));
		ButCCMRankPrev = new Rect(PubF.ALeft(25),PubF.ATop(0),PubF.AWidth(75),PubF.AHeight(50));			//上一頁
		ButCCMRankNext = new Rect(PubF.ALeft(750),PubF.ATop(0),PubF.AWidth(75),PubF.AHeight(50));			//下一頁
		ButCCMHistoryJockey = new Rect(PubF.ALeft(866),PubF.ATop(79),PubF.AWidth(90),PubF.AHeight(54));		//自己村馬
		ButCCMHistoryAI = new Rect(PubF.ALeft(866),PubF.ATop(145),PubF.AWidth(90),PubF.AHeight(54));		//AI村馬
		ButCCMHistoryRankPrev = new Rect(PubF.ALeft(25),PubF.ATop(0),PubF.AWidth(75),PubF.AHeight(50));		//上一頁
		ButCCMHistoryRankNext = new Rect(PubF.ALeft(750),PubF.ATop(0),PubF.AWidth(75),PubF.AHeight(50));		//下一頁
		// The switch button to the temporary record sits near the bottom at top 518. Its jockey,
		// AI and refresh buttons below follow the same gOpenJockey slot rule.
		ButCCMTempRecord = new Rect(PubF.ALeft(630),PubF.ATop(518),PubF.AWidth(202),PubF.AHeight(37));		//切換
		if (LangF.gOpenJockey == true){
            ButCCMTempJockey = new Rect(PubF.ALeft(866), PubF.ATop(79), PubF.AWidth(90), PubF.AHeight(54));	//自己村馬
			ButCCMTempAI = new Rect(PubF.ALeft(866),PubF.ATop(145),PubF.AWidth(90),PubF.AHeight(54));		//AI村馬
			ButCCMTempRefresh = new Rect(PubF.ALeft(866),PubF.ATop(211),PubF.AWidth(90),PubF.AHeight(54));	//更新
		}else ButCCMTempRefresh = new Rect(PubF.ALeft(866),PubF.ATop(79),PubF.AWidth(90),PubF.AHeight(54));	//更新
		ButCCMINT = new Rect(PubF.ALeft(23),PubF.ATop(55),PubF.AWidth(193),PubF.AHeight(65));				//INT
		ButCCMG1 = new Rect(PubF.ALeft(228),PubF.ATop(55),PubF.AWidth(193),PubF.AHeight(65));				//G I
		ButCCMG2 = new Rect(PubF.ALeft(433),PubF.ATop(55),PubF.AWidth(193),PubF.AHeight(65));				//G II
		ButCCMG3 = new Rect(PubF.ALeft(638),PubF.ATop(55),PubF.AWidth(193),PubF.AHeight(65));				//G III
		//排行表格()
		for (i=1;i<ButCCMNoofHorse.Length;i++){
			// These rows start higher and are narrower than the time-record rows. For example, i=1
			// gives top 98 and i=2 gives 140.
			ButCCMNoofHorse[i] = new Rect(PubF.ALeft(765),PubF.ATop(98+((i-1)*42)),PubF.AWidth(66),PubF.AHeight(41));
		}
		//數值紀錄表格
		ButHMBack = new Rect(PubF.ALeft(866),PubF.ATop(13),PubF.AWidth(90),PubF.AHeight(54));				//返回
		ButHMJockey = new Rect(PubF.ALeft(866),PubF.ATop(79),PubF.AWidth(90),PubF.AHeight(54));				//自己村馬
		ButHMAI = new Rect(PubF.ALeft(866),PubF.ATop(145),PubF.AWidth(90),PubF.AHeight(54));				//AI村馬
		ButHMRankPrev = new Rect(PubF.ALeft(25),PubF.ATop(0),PubF.AWidth(75),PubF.AHeight(50));			//上一頁
		ButHMRankNext = new Rect(PubF.ALeft(750),PubF.ATop(0),PubF.AWidth(75),PubF.AHeight(50));			//下一頁
		//排行表格()
		for (i=1;i<ButCMNoofHorse.Length;i++){
			// The value-record rows use the same geometry as the time-record rows: x 737, top 139
			// plus 42 per row after the first, size 102x41.
			ButHMNoofHorse[i] = new Rect(PubF.ALeft(737),PubF.ATop(139+((i-1)*42)),PubF.AWidth(102),PubF.AHeight(41));
		}
		//單場排行榜：馬匹資訊
		ButChampHorseExit = new Rect(PubF.ALeft(683),PubF.ATop(143),PubF.AWidth(40),PubF.AHeight(40));
		//單場排行榜：馬匹資訊 盃賽全國排行榜
		ButCupChampHorseExit = new Rect(PubF.ALeft(683),PubF.ATop(93),PubF.AWidth(40),PubF.AHeight(40));
		//世界紀錄表格
		ButWRBack = new Rect(PubF.ALeft(866),PubF.ATop(13),PubF.AWidth(90),PubF.AHeight(54));				//返回
		ButWRJockey = new Rect(PubF.ALeft(866),PubF.ATop(79),PubF.AWidth(90),PubF.AHeight(54));				//自己村馬
		ButWRAI = new Rect(PubF.ALeft(866),PubF.ATop(145),PubF.AWidth(90),PubF.AHeight(54));				//AI村馬
		ButWRRankPrev = new Rect(PubF.ALeft(25),PubF.ATop(0),PubF.AWidth(75),PubF.AHeight(50));			//上一頁
		ButWRRankNext = new Rect(PubF.ALeft(750),PubF.ATop(0),PubF.AWidth(75),PubF.AHeight(50));			//下一頁
		//朋友紀錄表格
		ButFDBack = new Rect(PubF.ALeft(866),PubF.ATop(13),PubF.AWidth(90),PubF.AHeight(54));				//返回
		// The friend page fills all five right-column slots: back, time record, member ranking,
		// add friend and FB login.
		ButFDTimeRecord = new Rect(PubF.ALeft(866),PubF.ATop(79),PubF.AWidth(90),PubF.AHeight(54));		//時間紀錄
		ButFDAllRanking = new Rect(PubF.ALeft(866),PubF.ATop(145),PubF.AWidth(90),PubF.AHeight(54));		//會員排行
		ButFDAdd = new Rect(PubF.ALeft(866),PubF.ATop(211),PubF.AWidth(90),PubF.AHeight(54));				//加入好友
		ButFDFacebook = new Rect(PubF.ALeft(866),PubF.ATop(277),PubF.AWidth(90),PubF.AHeight(54));			//登入FB
		// The close and confirm buttons belong to the add-friend popup, not to the right column.
		ButFDAddClose = new Rect(PubF.ALeft(784),PubF.ATop(71),PubF.AWidth(40),PubF.AHeight(40));			//關閉加入好友
		ButFDAddConfirm = new Rect(PubF.ALeft(617),PubF.ATop(252),PubF.AWidth(165),PubF.AHeight(71));		//確認加入
		//會員排行榜
		ButFDRankPrev = new Rect(PubF.ALeft(25),PubF.ATop(0),PubF.AWidth(75),PubF.AHeight(50));			//上一頁
		ButFDRankNext = new Rect(PubF.ALeft(750),PubF.ATop(0),PubF.AWidth(75),PubF.AHeight(50));			//下一頁
		// ButFDChange shares slot 145 with ButFDAllRanking, so it can only work where that one is
		// not drawn.
		ButFDChange = new Rect(PubF.ALeft(866),PubF.ATop(145),PubF.AWidth(90),PubF.AHeight(54));			//更新交換資料
		//運彩表格(朋友)
		ButFDINT = new Rect(PubF.ALeft(23),PubF.ATop(55),PubF.AWidth(193),PubF.AHeight(65));				//INT
		ButFDG1 = new Rect(PubF.ALeft(228),PubF.ATop(55),PubF.AWidth(193),PubF.AHeight(65));				//G I
		ButFDG2 = new Rect(PubF.ALeft(433),PubF.ATop(55),PubF.AWidth(193),PubF.AHeight(65));				//G II
		ButFDG3 = new Rect(PubF.ALeft(638),PubF.ATop(55),PubF.AWidth(193),PubF.AHeight(65));				//G III
		ButFDTRJockey = new Rect(PubF.ALeft(435),PubF.ATop(477),PubF.AWidth(193),PubF.AHeight(73));		//自己村馬表格
		ButFDTRAI = new Rect(PubF.ALeft(641),PubF.ATop(477),PubF.AWidth(193),PubF.AHeight(73));			//AI村馬表格
		//時光隧道：切換分數類(互換資料表格)
		ButFDJockey = new Rect(PubF.ALeft(463),PubF.ATop(173),PubF.AWidth(90),PubF.AHeight(54));			//自己村馬
		ButFDAI = new Rect(PubF.ALeft(560),PubF.ATop(173),PubF.AWidth(90),PubF.AHeight(54));				//AI村馬
		//象六叉記錄：切換個人單場排行榜(互換資料表格)
		ButFDChampJockey = new Rect(PubF.ALeft(657),PubF.ATop(173),PubF.AWidth(90),PubF.AHeight(54));		//自己村馬
		ButFDChampAI = new Rect(PubF.ALeft(754),PubF.ATop(173),PubF.AWidth(90),PubF.AHeight(54));			//AI村馬
		//時光隧道：切換盃賽模式勝利場次(互換資料表格)
		ButFDCupChampJockey = new Rect(PubF.ALeft(463),PubF.ATop(236),PubF.AWidth(90),PubF.AHeight(54));	//自己村馬
		ButFDCupChampAI = new Rect(PubF.ALeft(560),PubF.ATop(236),PubF.AWidth(90),PubF.AHeight(54));		//AI村馬
        //刪除朋友清單(個人時間記錄)
		for (i=1;i<ButFDDelete.Length;i++){
			// The friend delete buttons are spaced 46 units apart from index 1. For example, i=1
			// gives top 97 and i=2 gives 143.
			ButFDDelete[i] = new Rect(PubF.ALeft(769),PubF.ATop(97+((i-1)*46)),PubF.AWidth(65),PubF.AHeight(39));
		}
		//輸入名字
		InputMemberArea = new Rect(PubF.ALeft(567),PubF.ATop(179),PubF.AWidth(257),PubF.AHeight(38));
	}

	/// <summary>
	/// Each texture is looked up by resource name and cast to Texture. Resources.Load returns null
	/// for a missing name, which leaves that field null. An asset of another type makes the cast
	/// throw.
	/// </summary>
	public virtual void LoadPrivateTexture () {	//載入UserInfo私有材質
		//載入材質
		TexSH_back_button_light = (Texture)Resources.Load("SH_back_button_light");								//返回鍵
		TexUD_bg = (Texture)Resources.Load("UD_bg");													//背景
		TexUD_add_fds_box = (Texture)Resources.Load("UD_add_fds_box");										//加入好友
		TexUD_add_fds_box_OK_light = (Texture)Resources.Load("UD_add_fds_box_OK_light");								//加入好友發光
		TexUD_button_name = (Texture)Resources.Load("UD_button_name");										//修改名字
		TexUD_button_name_light = (Texture)Resources.Load("UD_button_name_light");									//修改名字發光
		TexUD_button_name_light_frame = (Texture)Resources.Load("UD_button_name_light_frame");							//修改名字外框發光
		TexUD_ranking2_bar = (Texture)Resources.Load("UD_ranking2_bar");										//排行榜分隔線
		TexUD_ranking2_btn1_dark = (Texture)Resources.Load("UD_ranking2_btn1_dark");									//第1-3名暗階
		TexUD_ranking2_btn2_dark = (Texture)Resources.Load("UD_ranking2_btn2_dark");									//第4、5名暗階
		TexUD_ranking2_btn3_dark = (Texture)Resources.Load("UD_ranking2_btn3_dark");									//第7-9名暗階
		TexUD_ranking2_btn4_dark = (Texture)Resources.Load("UD_ranking2_btn4_dark");									//第7、8名暗階
		TexUD_btn_REFRESH = (Texture)Resources.Load("UD_btn_REFRESH");										//更新排行
		TexUD_btn_FB = (Texture)Resources.Load("UD_btn_FB");											//登入FB
		TexUD_btn_FB_logout = (Texture)Resources.Load("UD_btn_FB_logout");									//登出FB
		TexUD_btn_light_frame = (Texture)Resources.Load("UD_btn_light_frame");										//長按鈕外框發光
		TexUD_Friend_bg1 = (Texture)Resources.Load("UD_Friend_bg1");											//朋友表格
		TexUD_Friend_bg2 = (Texture)Resources.Load("UD_Friend_bg2");											//朋友表格
		TexUD_Friend_bg3 = (Texture)Resources.Load("UD_Friend_bg3");											//朋友表格
		TexUD_btn_Exchange = (Texture)Resources.Load("UD_btn_Exchange");									//切換排行榜
		TexUD_btn_Table = (Texture)Resources.Load("UD_btn_Table");										//切換到分析表格
		TexUD_btn_Time = (Texture)Resources.Load("UD_btn_Time");											//切換到時間記錄
		TexUD_btn_add_fds = (Texture)Resources.Load("UD_btn_add_fds");										//加入好友
		TexUD_btn_add_fds2 = (Texture)Resources.Load("UD_btn_add_fds2");									//增加朋友名單
		TexUD_btn_AI = (Texture)Resources.Load("UD_btn_AI");											//AI村馬名
		TexUD_btn_Jockey = (Texture)Resources.Load("UD_btn_Jockey");										//自己村馬名
		TexUD_btn_Delete_Fds = (Texture)Resources.Load("UD_btn_Delete_Fds");									//刪除朋友
		TexUD_btn_Delete_Fds_light = (Texture)Resources.Load("UD_btn_Delete_Fds_light");							//刪除朋友發光
		TexUD_btn_HISTORY = (Texture)Resources.Load("UD_btn_HISTORY");										//歷年排名
		TexUD_btn_jockey_AI_CUP = (Texture)Resources.Load("UD_btn_jockey_AI_CUP");									//AI村馬盃賽排名
		TexUD_btn_jockey_myself_CUP = (Texture)Resources.Load("UD_btn_jockey_myself_CUP");								//自己村馬盃賽排名
		TexUD_btn_organization = (Texture)Resources.Load("UD_btn_organization");									//組織
		TexUD_btn_jockey_AIxMyself = (Texture)Resources.Load("UD_btn_jockey_AIxMyself");								//自己VSAI
		TexUD_btn_jockey_AIxMyself_box = (Texture)Resources.Load("UD_btn_jockey_AIxMyself_box");							//自己VSAI方框
		TexUD_btn_jockey_AI_HORSE = (Texture)Resources.Load("UD_btn_jockey_AI_HORSE");								//AI村馬單場
		TexUD_btn_jockey_myself_HORSE = (Texture)Resources.Load("UD_btn_jockey_myself_HORSE");								//自己村馬單場
		// TexUD_ranking2_btn is loaded only when gOpenJockey is set. Otherwise the field keeps
		// whatever value it had before.
		if(LangF.gOpenJockey == true) TexUD_ranking2_btn = (Texture)Resources.Load("UD_ranking2_btn");		//自己村馬與AI村馬切換排行榜
		TexUD_ranking2_btn_L_dark = (Texture)Resources.Load("UD_ranking2_btn_L_dark");								//自己村馬切換排行榜暗階
		TexUD_ranking2_btn_R_dark = (Texture)Resources.Load("UD_ranking2_btn_R_dark");								//AI村馬切換排行榜暗階
		TexUD_ranking_page_L = (Texture)Resources.Load("UD_ranking_page_L");									//前一頁
		TexUD_ranking_page_L_light = (Texture)Resources.Load("UD_ranking_page_L_light");								//前一頁發光
		TexUD_ranking_page_R = (Texture)Resources.Load("UD_ranking_page_R");									//後一頁
		TexUD_ranking_page_R_light = (Texture)Resources.Load("UD_ranking_page_R_light");								//後一頁發光
		TexUD_ranking_palyer_bar = (Texture)Resources.Load("UD_ranking_palyer_bar");									//自己名次條
		TexUD_season_palyer_bar = (Texture)Resources.Load("UD_season_palyer_bar");									//自己名次條2 (全國排名)
		TexUD_list_season_box = (Texture)Resources.Load("UD_list_season_box");										//馬匹柵欄
		TexUD_TP_PIC = (Texture)Resources.Load("UD_TP_PIC");												//萌圖
		TexUD_season_data_btn_light_frame = (Texture)Resources.Load("UD_season_data_btn_light_frame");					//指定長按鈕外框縮放特效
		TexUD_ranking2_box = (Texture)Resources.Load("UD_ranking2_box");										//指定表格1
		TexUD_btn_jockey_AI_TIME = (Texture)Resources.Load("UD_btn_jockey_AI_TIME");								//AI村馬單場
		TexUD_btn_jockey_myself_TIME = (Texture)Resources.Load("UD_btn_jockey_myself_TIME");							//自己村馬單場
		TexHI_btn_NOTICE_frame_light = (Texture)Resources.Load("HI_btn_NOTICE_frame_light");							//盃賽獲得杯子發光指示器
		TexUD_btn_6star_select = (Texture)Resources.Load("UD_btn_6star_select");									//鑽石等級圖片
		TexUD_btn_6star_select_light = (Texture)Resources.Load("UD_btn_6star_select_light");							//鑽石等級圖片發光
		TexUD_btn_6star_select_2 = (Texture)Resources.Load("UD_btn_6star_select_2");									//鑽石等級圖片(8進制)
		TexUD_btn_6star_select_2_light = (Texture)Resources.Load("UD_btn_6star_select_2_light");						//鑽石等級圖片(8進制)發光
		TexUD_total_title = (Texture)Resources.Load("UD_total_title");											//合計：標題
		// Index 0 of the number tag array is skipped. The name for each index i is "HI_number_tag"
		// followed by PubF.Int(i).
		for (int i=1;i<TexHI_number_tag.Length;i++) TexHI_number_tag[i] = (Texture)Resources.Load("HI_number_tag"+PubF.Int(i));
	}

	/// <summary>
	/// Milliseconds build up in RunV.gTimeElapsed from each Update until OnGUI uses them and sets
	/// them back to zero at its end.
	/// </summary>
	public virtual void Update () {
		// The local constant True is plain true, so comparisons with it behave like comparisons
		// with true.
		const bool True = true;
		RunV.gTimeElapsed += Time.deltaTime*1000;
		// This runs only on the friend page (lMainScreen 4, lFDScreen 0), after the friend list is
		// ready and while no connection bar shows.
		if(DataProcF.gShowConnectBar == false && gFDListReady == True && lMainScreen == 4 && lFDScreen == 0){		//沒有連線訊息視窗
			// The counter builds up until it reaches 1000. After that, getFacebookPic is called in
			// place of adding, which gives about a one-second delay before the first fetch.
			if(lgetFBPicInternal < 1000) lgetFBPicInternal += RunV.gTimeElapsed;								//頭像緩衝時間1秒
			else getFacebookPic();																//取得頭像
		}
	}

	/// <summary>
	/// Each OnGUI call first picks the tint and draws the page for lMainScreen. It then handles any
	/// open message box, the refresh countdowns, FB posting and the clock. Last, it reads input,
	/// but only when nothing modal is pending.
	/// </summary>
	public virtual void OnGUI () {
		const bool True = true;
		//背景淡出
		if(DataProcF.gShowConnectBar == True || MsgBoxF.gShowLoadingBar == True || lRefreshTime > 0 || lTempRefreshTime > 0 || (gFBStatus >= 1 && gFBStatus <= 6)) PubF.gDefaultColor = new Color(0.3f,0.3f,0.3f,1);
		else PubF.gDefaultColor = Color.white;
		GUI.color = PubF.gDefaultColor;

		//繪製頁面
		if(lMainScreen == 0) Draw_Main();									//主頁
		else if(lMainScreen == 1){
			// On page 1, lChampHistory 0 shows the time-record ranking and any other value shows
			// the value-record page.
			if(lChampHistory == 0) Draw_ChampRanking();							//個人時間記錄
			else Draw_ChampHistory();										//數值紀錄
		}else if(lMainScreen == 2) Draw_WorldRanking();								//世界排名
		else if(lMainScreen == 3) Draw_CupWin();										//運彩表格
		else if(lMainScreen == 4)Draw_FriendRanking();								//朋友BB
		else if(lMainScreen == 5){
			// On page 5 the temporary record takes priority. Only when it is off does
			// lCupChampHistory choose between the ranking and the value record.
			if(lCupChampTempRecord == 1) Draw_CupChampTempRecord();						//隨時排行榜
			else if(lCupChampHistory == 0) Draw_CupChampRanking();						//象六叉記錄
			else Draw_CupChampHistory();										//數值紀錄
		}
		else if(lMainScreen == 7)Draw_HorseChampRanking();							//單場排行榜：馬匹資訊

		//按鈕縮放特效
		Draw_ButtonShrink();

		//檢查有沒有連線正在進行
		if(DataProcF.gShowConnectBar == True) DataProcF.Draw_ConnectBar();
		else if(MsgBoxF.gShowLoadingBar == True) MsgBoxF.Draw_LoadingBar();
		else if(MsgBoxF.gMessageMode > 0){
			// The handlers below check for gMessageMode 0 right after Draw_MsgBox, so they act in
			// the same call in which the box is closed. The else-if chain means only the first
			// pending flag, in this order, is handled per call.
			MsgBoxF.Draw_MsgBox();
			if(HorseInfoF.gPostFacebook == True){  //載入完畢後才發送
				if(MsgBoxF.gMessageMode == 0){
					// A result of 1 sets the post status to 3, and any other result sets it to 0.
					// In both cases the post flag is then cleared.
					if(MsgBoxF.gMessageResult == 1) HorseInfoF.gPostStatus = 3;
					else HorseInfoF.gPostStatus = 0;
					HorseInfoF.gPostFacebook = false;
				}
			}else if(lFirstMsg == True){		//第1次登入遊戲的訊息
				if(MsgBoxF.gMessageMode == 0){
					lFirstMsg = false;
				}
			}else if(HorseInfoF.gGetVersion == True){
				if(MsgBoxF.gMessageMode == 0){
					// When the box closes while gGetVersion is set, LinkToStore is called and the
					// flag cleared, whatever the result was.
					HorseInfoF.LinkToStore();
					HorseInfoF.gGetVersion = false;
				}
			}else if(lSelectDeleteMember == True){
				if(MsgBoxF.gMessageMode == 0){
					if(MsgBoxF.gMessageResult == 1){
						// To queue a request, the connection bar is shown, its interval reset and
						// its type code set. The same three assignments appear wherever a request
						// is started below.
						DataProcF.gShowConnectBar = true;
						DataProcF.gConnectBarInterval = 0;
						DataProcF.gConnectType = "G04";
					}
					// The flag is cleared on any result, so a cancelled box does not open again on
					// the next call.
					lSelectDeleteMember = false;
				}
			}else if(lSelectStartCupChamp == True){
				if(MsgBoxF.gMessageMode == 0){
					if(MsgBoxF.gMessageResult == 1){
						DataProcF.gShowConnectBar = true;
						DataProcF.gConnectBarInterval = 0;
						DataProcF.gConnectType = "R09";
					}
					lSelectStartCupChamp = false;
				}
			}else if(lLogoutFB == True){
				if(MsgBoxF.gMessageMode == 0){
					if(MsgBoxF.gMessageResult == 1){
						// The stored Facebook ID is cleared before FacebookLogout runs, and only
						// when the result is 1.
						HorseInfoF.gUserFacebookID = string.Empty;
						FBF.FacebookLogout();
					}
					lLogoutFB = false;
				}
			}
		}

		//刷新時間
		if(lRefreshTime > 0){
			// The countdown goes down by the elapsed milliseconds while Draw_ConnectBar2 draws
			// progress. Once it reaches zero or below, the "U02A" request is queued. lRefreshTime
			// is checked before lTempRefreshTime, so only one of them counts down per call.
			lRefreshTime -= RunV.gTimeElapsed;
			DataProcF.Draw_ConnectBar2(RunV.gTimeElapsed);
			if(lRefreshTime <= 0){
				DataProcF.gShowConnectBar = true;
				DataProcF.gConnectBarInterval = 0;
				DataProcF.gConnectType = "U02A";
			}
		}else if(lTempRefreshTime > 0){
			// The temporary-record refresh works the same way but queues "R10" when its countdown
			// ends.
			lTempRefreshTime -= RunV.gTimeElapsed;
			DataProcF.Draw_ConnectBar2(RunV.gTimeElapsed);
			if(lTempRefreshTime <= 0){
				DataProcF.gShowConnectBar = true;
				DataProcF.gConnectBarInterval = 0;
				DataProcF.gConnectType = "R10";
			}
		}

		//檢查有沒有FB發文正在進行
		if(lMainScreen == 0 || lMainScreen == 3){		//主頁 或 運彩表格
			// The else belongs to the inner if. So when the post status is above 0 or
			// gFBLoginStatus is -1, the main page posts with argument 2 and the sports table posts
			// with argument 3.
			if(HorseInfoF.gPostStatus > 0 || New_ResultLogger.gFBLoginStatus == -1) if(lMainScreen == 0) HorseInfoF.PostToFacebook(2,0);
			else if(lMainScreen == 3) HorseInfoF.PostToFacebook(3,0);
		}else if(lMainScreen == 4){
			// On the friend page, getFacebookFriendList is called on each OnGUI pass while
			// gFBStatus is above 0.
			if(gFBStatus > 0) getFacebookFriendList();
		}

		//顯示系統時間
		GUI.color = PubF.gDefaultColor;
		// The tint is reset before the system info is drawn, since the message box and the
		// counters above may have left GUI.color changed.
		HorseInfoF.DisplaySystemInfo();

		// Input is read only when no connection bar, loading bar, message box or keyboard is
		// showing, no refresh countdown is running, and no FB post or login is in progress.
		if(DataProcF.gShowConnectBar == false && MsgBoxF.gShowLoadingBar == false && MsgBoxF.gMessageMode == 0 && lShowKeyboard == false
			&& lRefreshTime <= 0 && lTempRefreshTime <= 0 && HorseInfoF.gPostStatus == 0 && New_ResultLogger.gFBLoginStatus == 0){
			// A positive lPressHold holds input back for that many milliseconds, counted down by
			// the elapsed time.
			if(lPressHold > 0) lPressHold -= RunV.gTimeElapsed;
			else{
				// GUI.color is set to white only around the input calls and then put back to the
				// current tint.
				GUI.color = Color.white;
				// MouseUp runs only when MouseDown returns false.
				if(!MouseDown()) MouseUp();
				GUI.color = PubF.gDefaultColor;
			}
		}
		// Clearing the elapsed time here means any further OnGUI calls in the same frame see 0.
		// That stops countdowns and the FB picture delay from counting the same milliseconds
		// twice.
		if(RunV.gTimeElapsed > 0) RunV.gTimeElapsed = 0;
	}
}
