/*
 * Sets up the screen's touch layout and shared textures: Init_Button clears leftover input and
 * shared PubF button state, then builds every button Rect from fixed layout numbers passed through
 * PubF.ALeft, ATop, AWidth and AHeight. LoadPublicTexture fills three texture fields from
 * Resources by name. Both methods only assign fields of HorseInfoF, so the arrays they write into
 * must already exist.
 */
using UnityEngine;

public partial class HorseInfoF
	:MonoBehaviour{ 	

public virtual void Init_Button(){
	int i;
	// Unity's ResetInputAxes zeroes all axes and clears pressed buttons for the current frame, so
	// a touch still held from the previous screen is not read here as a fresh press.
	Input.ResetInputAxes();
	// With multi-touch off, Unity reports only one touch, so two fingers cannot trigger two
	// buttons in the same frame.
	Input.multiTouchEnabled = false;
	// These two PubF statics are shared button state, cleared so nothing from the screen shown
	// before carries over into this one.
	PubF.gButLastStr = "";
	PubF.gButInterval = 0;
	// The right-hand column shares x 866 and width 90; its tops step by 66 (13, 79, 145, 211, 277)
	// with height 54, leaving a 12-unit gap. ButRefresh sits apart at 430 and is 4 units taller.
	ButUserRecord = new Rect(PubF.ALeft(866), PubF.ATop(13) ,PubF.AWidth(90) , PubF.AHeight(54));
	ButShop       = new Rect(PubF.ALeft(866), PubF.ATop(79) ,PubF.AWidth(90) , PubF.AHeight(54));
	ButSetup      = new Rect(PubF.ALeft(866), PubF.ATop(145),PubF.AWidth(90) , PubF.AHeight(54));
	ButInfo       = new Rect(PubF.ALeft(866), PubF.ATop(211),PubF.AWidth(90) , PubF.AHeight(54));
	ButQuestion   = new Rect(PubF.ALeft(866), PubF.ATop(277),PubF.AWidth(90) , PubF.AHeight(54));
	ButRefresh    = new Rect(PubF.ALeft(866), PubF.ATop(430),PubF.AWidth(90) , PubF.AHeight(58));
	// The second column uses x 738, width 112 and height 70; its tops run 13, 106, 199, 291, 384,
	// 477, about 93 apart.
	ButRace       = new Rect(PubF.ALeft(738), PubF.ATop(13) ,PubF.AWidth(112), PubF.AHeight(70));

	ButHorseDetail  = new Rect(PubF.ALeft(738), PubF.ATop(106),PubF.AWidth(112), PubF.AHeight(70));
	ButHorseDetailPage1 = new Rect(PubF.ALeft(122), PubF.ATop(494) ,PubF.AWidth(86), PubF.AHeight(37));
	ButHorseDetailPage2 = new Rect(PubF.ALeft(210), PubF.ATop(494) ,PubF.AWidth(86), PubF.AHeight(37));
	ButHorseClassInt = new Rect(PubF.ALeft(4)  , PubF.ATop(89) ,PubF.AWidth(76), PubF.AHeight(50));
	ButHorseClassG1  = new Rect(PubF.ALeft(80) , PubF.ATop(89) ,PubF.AWidth(70), PubF.AHeight(50));
	ButHorseClassG2  = new Rect(PubF.ALeft(155), PubF.ATop(89) ,PubF.AWidth(70), PubF.AHeight(50));
	ButHorseClassG3  = new Rect(PubF.ALeft(230), PubF.ATop(89) ,PubF.AWidth(70), PubF.AHeight(50));
	ButHorseCupWinLeft  = new Rect(PubF.ALeft(10), PubF.ATop(442) ,PubF.AWidth(57), PubF.AHeight(30));
	ButHorseCupWinRight = new Rect(PubF.ALeft(72), PubF.ATop(442) ,PubF.AWidth(47), PubF.AHeight(30));
	ButTrain      = new Rect(PubF.ALeft(738), PubF.ATop(199),PubF.AWidth(112), PubF.AHeight(70));
	ButEquip      = new Rect(PubF.ALeft(738), PubF.ATop(291),PubF.AWidth(112), PubF.AHeight(70));
	
	ButPurchase   = new Rect(PubF.ALeft(738), PubF.ATop(384),PubF.AWidth(112), PubF.AHeight(70));
	ButRetire     = new Rect(PubF.ALeft(738), PubF.ATop(477),PubF.AWidth(112) , PubF.AHeight(70));
	
	ButHorseList = new Rect(PubF.ALeft(483), PubF.ATop(0)  ,PubF.AWidth(118), PubF.AHeight(42));
	ButHorsePrev = new Rect(PubF.ALeft(376), PubF.ATop(0)  ,PubF.AWidth(100), PubF.AHeight(42));
	ButHorseNext = new Rect(PubF.ALeft(607), PubF.ATop(0)  ,PubF.AWidth(100), PubF.AHeight(42));
	ButHorsePageUp =  new Rect(PubF.ALeft(373), PubF.ATop(465),PubF.AWidth(87), PubF.AHeight(42));
	ButHorsePageDown =  new Rect(PubF.ALeft(626), PubF.ATop(465),PubF.AWidth(87), PubF.AHeight(42));
	ButHorseMoveUp =  new Rect(PubF.ALeft(465), PubF.ATop(465),PubF.AWidth(75), PubF.AHeight(42));
	ButHorseMoveDown =  new Rect(PubF.ALeft(543), PubF.ATop(465),PubF.AWidth(75), PubF.AHeight(42));
	// The loop starts at 1, so element 0 is never assigned here and the list has Length - 1 rows.
	// The array must be allocated before this call, or the indexing throws. For i = 1 the top is
	// 59, and for i = 2 it is 99; with height 36 this leaves a 4-unit gap between rows.
	for(i=1; i < ButHorseListNo.Length ;i++ ){
		ButHorseListNo[i] = new Rect(PubF.ALeft(372), PubF.ATop(59+((i-1)*40)) ,PubF.AWidth(340), PubF.AHeight(36));		
	}
	
	ButPayment = new Rect(PubF.ALeft(866)  , PubF.ATop(72), PubF.AWidth(955), PubF.AHeight(42));
	
	// All four arguments are 0, so this rectangle is built with no size at all.
	ButChangeHorseName = new Rect(PubF.ALeft(0)  , PubF.ATop(0)  ,PubF.AWidth(0), PubF.AHeight(0));

	ButTrainFood  = new Rect(PubF.ALeft(0)    , PubF.ATop(57)   ,PubF.AWidth(146), PubF.AHeight(58));
	ButTrainTrain = new Rect(PubF.ALeft(155)  , PubF.ATop(57)   ,PubF.AWidth(180), PubF.AHeight(58));
	// Slots 1 to 6 are filled and slot 0 is left alone, so ButTrainItem needs a length of at least
	// 7. The tops step by roughly 72 to 74 units.
	ButTrainItem[1]= new Rect(PubF.ALeft(10)    , PubF.ATop(134)    ,PubF.AWidth(290), PubF.AHeight(63));
	ButTrainItem[2]= new Rect(PubF.ALeft(10)    , PubF.ATop(206)    ,PubF.AWidth(290), PubF.AHeight(63));
	ButTrainItem[3]= new Rect(PubF.ALeft(10)    , PubF.ATop(280)    ,PubF.AWidth(290), PubF.AHeight(63));
	ButTrainItem[4]= new Rect(PubF.ALeft(10)    , PubF.ATop(352)    ,PubF.AWidth(290), PubF.AHeight(63));
	ButTrainItem[5]= new Rect(PubF.ALeft(10)    , PubF.ATop(426)    ,PubF.AWidth(290), PubF.AHeight(63));
	ButTrainItem[6]=new Rect(PubF.ALeft(10)    , PubF.ATop(498)    ,PubF.AWidth(290), PubF.AHeight(63));
	
	// Slots 1 to 4 are filled, 118 to 119 units apart, so ButEquipItem needs a length of at least
	// 5.
	ButEquipItem[1]= new Rect(PubF.ALeft(14)    , PubF.ATop(84 )    ,PubF.AWidth(280), PubF.AHeight(104));
	ButEquipItem[2]= new Rect(PubF.ALeft(14)    , PubF.ATop(203)    ,PubF.AWidth(280), PubF.AHeight(104));
	ButEquipItem[3]= new Rect(PubF.ALeft(14)    , PubF.ATop(321)    ,PubF.AWidth(280), PubF.AHeight(104));
	ButEquipItem[4]=new Rect(PubF.ALeft(14)    , PubF.ATop(440)    ,PubF.AWidth(280), PubF.AHeight(104));
	
	ButChangeName =new Rect(PubF.ALeft(260)  ,PubF.ATop(15) ,PubF.AWidth(40), PubF.AHeight(38));

	ButTouchArea =new Rect(PubF.ALeft(306)  ,PubF.ATop(133) ,PubF.AWidth(344), PubF.AHeight(400));
	ButTouchRLeg =new Rect(PubF.ALeft(500)  ,PubF.ATop(451) ,PubF.AWidth(36), PubF.AHeight(77));
	ButTouchLLeg =new Rect(PubF.ALeft(406)  ,PubF.ATop(451) ,PubF.AWidth(41), PubF.AHeight(75));
	ButTouchRBody=new Rect(PubF.ALeft(528)  ,PubF.ATop(313) ,PubF.AWidth(116), PubF.AHeight(115));
	ButTouchLBody=new Rect(PubF.ALeft(293)  ,PubF.ATop(334) ,PubF.AWidth(108), PubF.AHeight(118));
	ButTouchHead =new Rect(PubF.ALeft(312)  ,PubF.ATop(175) ,PubF.AWidth( 76), PubF.AHeight(114));
	ButFlagLeft =new Rect(PubF.ALeft(208)   ,PubF.ATop(230),PubF.AWidth(28), PubF.AHeight(106));
	ButFlagRight=new Rect(PubF.ALeft(618)   ,PubF.ATop(230),PubF.AWidth(28), PubF.AHeight(106));
	ButFlagConfirm=new Rect(PubF.ALeft(380) ,PubF.ATop(364),PubF.AWidth(98), PubF.AHeight(58));
	ButInfo3Jockey=new Rect(PubF.ALeft(5)  ,PubF.ATop(61),PubF.AWidth(145), PubF.AHeight(68));
	ButInfo3AI =new Rect(PubF.ALeft(155),PubF.ATop(61),PubF.AWidth(145), PubF.AHeight(68));
	ButInfo3toInfo2 =new Rect(PubF.ALeft(215),PubF.ATop(460),PubF.AWidth(83), PubF.AHeight(30));
	// These arguments are identical to ButInfo3toInfo2's, so both buttons cover the same area.
	ButInfo2toInfo3 =new Rect(PubF.ALeft(215),PubF.ATop(460),PubF.AWidth(83), PubF.AHeight(30));
	
	ButPaidSpec = new Rect(PubF.ALeft(314),PubF.ATop(518),PubF.AWidth(214), PubF.AHeight(56));
	// Each Yes/No pair uses x 340 and 481 with width 135; the three pairs differ only in their top
	// (375, 289, 313).
	ButPaidTranYes = new Rect(PubF.ALeft(340),PubF.ATop(375),PubF.AWidth(135), PubF.AHeight(45));
	ButPaidTranNo = new Rect(PubF.ALeft(481),PubF.ATop(375),PubF.AWidth(135), PubF.AHeight(45));
	ButPaidExtendYes = new Rect(PubF.ALeft(340),PubF.ATop(289),PubF.AWidth(135), PubF.AHeight(45));
	ButPaidExtendNo = new Rect(PubF.ALeft(481),PubF.ATop(289),PubF.AWidth(135), PubF.AHeight(45));
	ButPaidFireYes = new Rect(PubF.ALeft(340),PubF.ATop(313),PubF.AWidth(135), PubF.AHeight(45));
	ButPaidFireNo = new Rect(PubF.ALeft(481),PubF.ATop(313),PubF.AWidth(135), PubF.AHeight(45));
	
	ButAdvClose =new Rect(PubF.ALeft(558),PubF.ATop(128),PubF.AWidth(54), PubF.AHeight(48));
	ButAdvDownload=new Rect(PubF.ALeft(134),PubF.ATop(370),PubF.AWidth(119), PubF.AHeight(81));
	
	
} //void
	
/// <summary>
/// Resources.Load returns null for a missing asset, and casting null leaves that field null. An
/// asset of a type other than Texture makes the cast throw InvalidCastException.
/// </summary>
public virtual void LoadPublicTexture(){
 TexPU_list_bar = (Texture)Resources.Load("PU_list_bar");
 TexPU_list_bar2 = (Texture)Resources.Load("PU_list_bar2");
 TexPU_logo_bar = (Texture)Resources.Load("PU_logo_bar");
 }
 
} // class
