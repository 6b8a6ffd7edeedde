/*
 * Floating combat numbers: type codes and their display lifetime. TextTweenDefine holds the type
 * codes along with per-type sprite prefixes, colors and priorities. TextTweenEffect.beginTween
 * creates a FightNumberEffect, places and scales it above the source object, and offsets it per
 * type in doEffect. It then adds a HeadTextStruct with a frame countdown to proList. A per-frame
 * onMove timer runs while proList has entries, counting each down and freeing it at zero. destroy
 * frees all entries at once.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public struct TextTweenDefine
{
	/// <summary>
	/// 普通攻击伤害
	/// </summary>
	public const int SimpleAttack = 0;
	/// <summary>
	/// 技能攻击伤害
	/// </summary>
	public const int SkillAttack = 0;
	/// <summary>
	/// 治疗加血
	/// </summary>
	public const int AddHp = 1;
	/// <summary>
	/// 闪避
	/// </summary>
	public const int SHAN_BI = 2;
	/// <summary>
	/// 瞬杀
	/// </summary>
	public const int ZHAN_SHA = 3;
	/// <summary>
	/// 格挡
	/// </summary>
	public const int GE_DANG = 4;
	/// <summary>
	/// 汇心
	/// </summary>
	public const int HUI_XIN = 5;
	/// <summary>
	/// 暴击
	/// </summary>
	public const int BAO_JI = 6;
	/// <summary>
	/// 流血
	/// </summary>
	public const int BLEEDING = 7;
	/// <summary>
	/// 中毒
	/// </summary>
	public const int POISONING = 8;
	/// <summary>
	/// 护盾伤害
	/// </summary>
	public const int SHIELD_DEFENSE = 9;
	
	public const int SimpleAttackHuman = 10;
	
	/// <summary>
	///  法契攻击
	/// </summary>
	public const int FaQiHurt = 11;

	/// <summary>
	/// These arrays, hurtColors and prioritys each have 12 entries, matching the codes 0 to 11.
	/// </summary>
	public static string[] spriteType = new string[]{"s","fu","r","d","gd","d","g","m","p","m","y","fq"};
	public static string[] spriteAdd = new string[]{"s+","fu+","r+","d+","n+","d+","g+","m+","p+","m+","y+","fq+"};
	public static string[] spriteMinus = new string[]{"s-","fu-","r-","d-","n-","d-","g-","m-","p-","m-","y-","fq-"};



	public const string S_BAOJI = "baoji";
	public const string S_SHANBI = "shanbi";
	public const string S_HUIXIN = "huixin";
	public const string S_GEDANG = "gedang";
	public const string S_XISHOU = "xishou";
	public const string S_FAQI = "fq-fh1";

	public const int NORMALDELAY = 90;

	public const float HUNDRED_POINT = 1; //百分数
	public static Color[] hurtColors = new Color[]
	{
		new Color(1,1,0.4f),
		new Color(0,1,0),
		new Color(1,1,1),
		Color.yellow,
		Color.yellow,
		new Color(1,0,0),
		new Color(1,0,0),
		new Color(1,1,1),
		new Color(1,1,1),
		new Color(1,1,1),
		new Color(1,1,1),
		new Color(1,1,1),
	};

	/// <summary>
	/// The last entry is the constant SimpleAttackHuman, which is 10.
	/// </summary>
	public static int[] prioritys = new int[]
	{
		1,2,3,8,4,6,7,8,9,1,1,SimpleAttackHuman
	};
}

/// <summary>
/// Text tween effect.
/// </summary>
public class TextTweenEffect
{

	
	/// <summary>
	/// Lifetime in frames, taken from FightNumberTween.getOverFrame and stored as the new entry's
	/// countdown.
	/// </summary>
	private int proFrame = 0;//当前执行的id
	/// <summary>
	/// X scale of the source object. The number's scale is divided by it.
	/// </summary>
	float thingScale;
	Vector3 imgScale;

	public Vector3 SMALLEST_SIZE = new Vector3(0.1f, 0.1f, 0.1f);
	public Vector3 SMALL_SIZE = new Vector3(0.5f, 0.5f, 0.5f);
	public Vector3 NORMAL_SIZE = new Vector3(1.3f, 1.3f, 1.3f);
	public Vector3 MIDDLE_SIZE = new Vector3(1.5f, 1.5f, 1.5f);
	public Vector3 BIG_SIZE = new Vector3(2f, 2f, 2f);


	/// <summary>
	/// Built in the constructor. beginTween points its oncompletetarget at the newest number;
	/// Hashtable.Add throws on an existing key, which is why that key is removed first.
	/// </summary>
	private Hashtable NOT_CRTICAL_ARGS = new Hashtable();
	float lastTime = 0;

	public List<HeadTextStruct> proList = new List<HeadTextStruct>() ;

	private Vector3 timeOutVec3 = new Vector3(-150,0,0);
	public TextTweenEffect() 
	{
		NOT_CRTICAL_ARGS.Add("time", 1.0f);
		NOT_CRTICAL_ARGS.Add("islocal", true);
		NOT_CRTICAL_ARGS.Add("easeType", iTween.EaseType.easeOutCirc);
		NOT_CRTICAL_ARGS.Add("position", new Vector3(-350, 0, 0));
		
		
	}

	/// <summary>
	/// World offset from the source object's position to where a number first appears.
	/// </summary>
	public static Vector3 PosOffset = new Vector3(0,-300,200);

	/// <summary>
	/// Returns without queuing anything when createByType yields null. An unhandled type returns
	/// before scaling and queuing.
	/// </summary>
	public void beginTween(GameObject go,Transform parent,double id, Vector2 point,int type,int num,int skillId = 0)
	{
		thingScale = go.transform.localScale.x * 1f;
		//          初始化特效 and   添加到列表中
		FightNumberEffect numImg = UICreate.createByType(go, 0, 0);
		if (numImg == null)
		{
			return;
		}

		proFrame = FightNumberTween.getOverFrame(type);
		
		numImg.transform.parent = parent;
		numImg.transform.rotation = AssemblyCSharp.Direction2D.TITLE_RATATION;
		imgScale = NORMAL_SIZE;	
		numImg.transform.position = go.transform.position + PosOffset;
		numImg.gameObject.transform.localScale = Vector3.one * 1f;
		// FaQi skills turn every type except SHAN_BI into FaQiHurt. proFrame was already looked up
		// from the original type.
		if(SkillConfig.IsFaQi(skillId) && type != TextTweenDefine.SHAN_BI)
		{
			type = TextTweenDefine.FaQiHurt;
		}

		// SkillAttack shares the value 0 with SimpleAttack and takes that case. SHAN_BI shows 0
		// instead of num.
		switch (type)
		{
		case TextTweenDefine.SimpleAttack:
			imgScale = NORMAL_SIZE;
			numImg.alert(num, TextTweenDefine.SimpleAttack);
			break;
		case TextTweenDefine.SimpleAttackHuman:
			imgScale = NORMAL_SIZE;
			numImg.alert(num, TextTweenDefine.SimpleAttackHuman);
			break;
		case TextTweenDefine.BAO_JI:
			imgScale = BIG_SIZE;
			numImg.alert(num, TextTweenDefine.BAO_JI);
			break;
		case TextTweenDefine.SHAN_BI:     
			imgScale = Vector3.one;
			numImg.alert(0, TextTweenDefine.SHAN_BI);
			break;
		case TextTweenDefine.GE_DANG:
			imgScale = Vector3.one;
			numImg.alert(num, TextTweenDefine.GE_DANG);
			break;
		case TextTweenDefine.AddHp:
			imgScale = MIDDLE_SIZE;
			numImg.alert(num, TextTweenDefine.AddHp);
			break;
		case TextTweenDefine.HUI_XIN:
			imgScale = BIG_SIZE;
			numImg.alert(num, TextTweenDefine.HUI_XIN);
			break;
		case TextTweenDefine.POISONING:
			imgScale = Vector3.one;
			numImg.alert(num, TextTweenDefine.POISONING);
			break;
		case TextTweenDefine.BLEEDING:
			imgScale = Vector3.one;
			numImg.alert(num, TextTweenDefine.BLEEDING);
			break;
		case TextTweenDefine.SHIELD_DEFENSE:
			imgScale = Vector3.one;
			numImg.alert(num, TextTweenDefine.SHIELD_DEFENSE);
			break;
		case TextTweenDefine.FaQiHurt:
			imgScale = Vector3.one;
			numImg.alert(num, TextTweenDefine.FaQiHurt);
			break;
		default:
			return;
		}

		// Compensates for the source object's scale; for example, BIG_SIZE (2) on an object scaled
		// 0.5 gives a local scale of 4.
		numImg.transform.localScale = imgScale/thingScale;
		
		if (NOT_CRTICAL_ARGS.Contains("oncompletetarget"))
		{
			NOT_CRTICAL_ARGS.Remove("oncompletetarget");
		}
		NOT_CRTICAL_ARGS.Add("oncompletetarget", numImg.gameObject);
		
		doEffect(numImg,type,go);
		//添加到列表中
		if (proList.Count == 0)
		{
			// The onMove timer is started only when the first entry is about to be added; onMove
			// removes the timer once the list is empty.
			FrameTimerManager.getInstance().add(1,0,onMove);
		}
		addTextStruct(id, proFrame, numImg);
		
		lastTime = Time.realtimeSinceStartup*1000;
	}


	/// <summary>
	/// Walks proList from the end so RemoveAt never shifts entries not yet visited. HeadTextStruct
	/// is a struct, so the decremented copy must be written back. An entry added with frameCount 3
	/// is freed on the third call.
	/// </summary>
	private void onMove()
	{
		int count = proList.Count;
		
		while (count > 0)
		{
			HeadTextStruct num = proList[count - 1];
			
						
			num.frameCount = num.frameCount-1;
			if (num.frameCount<=0)
			{					
				if (num.numberEff!=null)
				{
					TweenUtil.stop(num.numberEff.gameObject);
					num.numberEff.returnPool();
					
					UICreate.destroyByType<FightNumberEffect>(num.numberEff,false);
				}

				proList.RemoveAt(count - 1);
			}else{
				proList[count - 1] = num;
			}
			
			count--;
		}

		if (proList.Count == 0)
		{
			FrameTimerManager.getInstance().remove(onMove);
		}
	}




	/// <summary>
	/// Moves the number by a per-type offset from its current world position, then hands it to
	/// FightNumberTween.doEffect. Int Random.Range excludes its upper bound. Types not listed get
	/// no offset and no tween.
	/// </summary>
	public void doEffect(FightNumberEffect numImg,int type,GameObject target = null)
	{

		GameObject go = numImg.gameObject;
		float curPosX = go.transform.position.x;
		float curPosY = go.transform.position.y;
		float curPosZ = go.transform.position.z;

		float posX = curPosX;
		float posY = curPosY;
		float posZ = curPosZ + Random.Range(-40, 80);

		int offsetX ,offsetZ;

		Hashtable newArgs = new Hashtable();
		switch (type)
		{
			
		// BAO_JI, HUI_XIN and SHIELD_DEFENSE shift X by -10..9 and Z by -105..-96. SHAN_BI uses a
		// fixed (-33, +10). Simple attacks stay in place. The rest shift X by 40..89 and Z by
		// -30..29, and Y never changes.
		case TextTweenDefine.BAO_JI:
		case TextTweenDefine.HUI_XIN:
			Vector3 EFFECT_SCALE = new Vector3(1.8f,1.8f,1.8f);
			//随机数
			offsetX = Random.Range(-10, 10);
			int offsetZ1 = Random.Range(-105, -95);
			posX = curPosX + offsetX;
			posZ = curPosZ + offsetZ1;
			go.transform.position = new Vector3(posX, curPosY, posZ);
			FightNumberTween.doEffect(numImg,type,target);
			break;
		case TextTweenDefine.SHAN_BI:
			offsetX = -33;
			int offsetZ2 = 10;
			posX = curPosX + offsetX;
			posZ = curPosZ + offsetZ2;
			go.transform.position = new Vector3(posX, curPosY, posZ);
			FightNumberTween.doEffect(numImg,type,target);
			break;
		case TextTweenDefine.GE_DANG:
			offsetX = Random.Range(40, 90);
			int smallOffset = Random.Range(-30, 30);
			posX = curPosX + offsetX;
			posZ = curPosZ + smallOffset;
			go.transform.position = new Vector3(posX, curPosY, posZ);
			FightNumberTween.doEffect(numImg,type,target);
			break;
		case TextTweenDefine.SimpleAttack:
		case TextTweenDefine.SimpleAttackHuman:
			offsetX = 0;
			int z = 0;
			posX = curPosX + offsetX;
			posZ = curPosZ + z;
			go.transform.position = new Vector3(posX, curPosY, posZ);
			FightNumberTween.doEffect(numImg,type,target);
			break;
		case TextTweenDefine.AddHp:
			offsetX = Random.Range(40, 90);
			int offsetZ3 = Random.Range(-30, 30);
			posX = curPosX + offsetX;
			posZ = curPosZ + offsetZ3;
			go.transform.position = new Vector3(posX, curPosY, posZ);
			FightNumberTween.doEffect(numImg,type,target);
			break;
		case TextTweenDefine.POISONING:
			offsetX = Random.Range(40, 90);
			int offsetZ4 = Random.Range(-30, 30);
			posX = curPosX + offsetX;
			posZ = curPosZ + offsetZ4;
			go.transform.position = new Vector3(posX, curPosY, posZ);
			FightNumberTween.doEffect(numImg,type,target);
			break;

		case TextTweenDefine.BLEEDING:
		case TextTweenDefine.FaQiHurt:
			offsetX = Random.Range(40, 90);
			int offsetZ5 = Random.Range(-30, 30);
			posX = curPosX + offsetX;
			posZ = curPosZ + offsetZ5;
			go.transform.position = new Vector3(posX, curPosY, posZ);
			FightNumberTween.doEffect(numImg,type,target);
			break;
		case TextTweenDefine.SHIELD_DEFENSE:
			offsetX = Random.Range(-10, 10);
			int offsetZ6 = Random.Range(-105, -95);
			posX = curPosX + offsetX;
			posZ = curPosZ + offsetZ6;
			go.transform.position = new Vector3(posX, curPosY, posZ);
			FightNumberTween.doEffect(numImg,type,target);
			break;
		}
	}

	/// <summary>
	/// Removes the timer first so onMove cannot run on a list being emptied. Every remaining number
	/// is then freed, whatever frames it has left.
	/// </summary>
	public void destroy()
	{
		FrameTimerManager.getInstance().remove(onMove);
		
		int count = proList.Count;
		
		//从后往前
		while (count > 0)
		{
			HeadTextStruct num = proList[count - 1];
			
			if (num.numberEff!=null)
			{
				num.numberEff.returnPool();
				TweenUtil.stop(num.numberEff.gameObject);
				UICreate.destroyByType<FightNumberEffect>(num.numberEff,false);
			}
			
			proList.RemoveAt(count - 1);//移动 效果结束
			
			count--;
		}
	}
	
	private void addTextStruct(double tId, int tFrameCount, FightNumberEffect tEffect)
	{
		// initData fills a default struct and returns a copy, and that copy is what gets stored.
		proList.Add(default(HeadTextStruct).initData(tId, tFrameCount, tEffect));
	}
}


/// <summary>
/// Value type: changes made to an element read from proList take effect only when written back.
/// </summary>
public struct HeadTextStruct
{
	public bool isInit;
	public double id;			//实体ID
	public int frameCount;		//输出时间
	public FightNumberEffect numberEff;	//特效值

	/// <summary>
	/// Sets fields on the receiver and returns this, which is a copy, so callers must use the
	/// return value.
	/// </summary>
	public HeadTextStruct initData(double tId, int tFrameCount, FightNumberEffect tEffect)
	{
		this.id = tId;
		this.frameCount = tFrameCount;
		numberEff = tEffect;
		
		isInit = true;

		return this;
	}
}
