/*
 * Defines plain data holders for configuration. There is a shared empty base class, PayInfo
 * records that describe purchase offers, a fixed PAY_INFOS table of thirteen offers, and property
 * bags for car stats, shop or upgrade entries and item bonuses. PayInfo and PropInfo take every
 * value in their constructor and expose only getters, so an entry cannot change after creation.
 * PropCarInfo and PropItemInfo have public setters and a parameterless constructor, so they can be
 * filled one property at a time.
 */
using System;
using UnityEngine;
using Object = System.Object;

/// <summary>
/// 配置信息基类
/// </summary>
public class MetaInfo
{
}

/// <summary>
/// 支付信息类
/// </summary>
public class PayInfo : MetaInfo
{
	//编号
	private int _id;
	//名称
	private string _name;
	//货币数量
	private int _amountOfCurrency;
	//支付金额文字提示
	private string _textOfPayTips;
	//获得金额提示文字
	private string _textOfGetTips;
	//弹窗描述
	private string _dialogDescription;
	//支付人民币
	private int _rmb;

	/// <summary>
	/// Parameters arrive in a different order from the fields: the pay-tip text comes third, before
	/// the currency amount, and rmb comes last. Each PAY_INFOS entry depends on this order.
	/// </summary>
	public PayInfo(int id, string name, string textOfPayTips, int value, int amountOfCurrency, string textOfGetTips, string dialogDescription, int rmb)
	{
		this._id = id;
		this._name = name;
		this._textOfPayTips = textOfPayTips;
		this._amountOfCurrency = amountOfCurrency;
		this._textOfGetTips = textOfGetTips;
		this._dialogDescription = dialogDescription;
		this._rmb = rmb;
	}

	public int AmountOfCurrency
    {
        get
        {
            return this._amountOfCurrency;
        }
    }

	public string Name
    {
        get
        {
            return this._name;
        }
    }

	public string TextOfPayTips
    {
        get
        {
            return this._textOfPayTips;
        }
    }

	public string TextOfGetTips
    {
        get
        {
            return this._textOfGetTips;
        }
    }

	public string DialogDescription
    {
        get
        {
            return this._dialogDescription;
        }
    }

	/// <summary>
	/// Ids in PAY_INFOS run from 1 to 13 in array order, so for that table the index equals Id
	/// minus 1.
	/// </summary>
	public int Id
	{
		get
		{
			return this._id;
		}
	}

	/// <summary>
	/// Rmb is the last constructor argument and can differ from AmountOfCurrency; some PAY_INFOS
	/// entries set it to 0.
	/// </summary>
	public int Rmb
	{
		get
		{
			return this._rmb;
		}
	}
}

/// <summary>
/// PayInfo静态信息数据类
/// </summary>
public class PayInfoData
{
	//支付信息静态数据
	public static readonly PayInfo[] PAY_INFOS = new PayInfo[]{
		new PayInfo(1, "金币20000", "20000金币仅需2元，请点击确定按钮继续", 200, 2, "金币60000", "6元购买60000金币", 6),
		new PayInfo(2, "金币50000", "50000金币8折购买仅需4元，请点击确定按钮继续", 400, 4, "金币150000", "12元购买150000金币", 12),
		new PayInfo(3, "金币100000", "100000金币6折购买仅需6元，请点击确定按钮继续", 600, 6, "金币500000", "25元购买500000金币", 25),
		new PayInfo(4, "土豪套餐", "原价60元套餐(布加迪终极跑车+200000金币)3.3折购买仅需20元，请点击确定按钮继续", 2000, 20, "土豪套餐", "88元购买土豪套餐，含解锁全部车辆、解锁全部关卡、赠送500000金币", 88),
		new PayInfo(5, "解锁所有关卡", "永久解锁全部关卡仅需10元，请点击确定按钮继续", 1000, 10, "解锁所有关卡", "12元提前解锁所有关卡", 12),
		new PayInfo(6, "解锁奥迪R8", "永久拥有奥迪R8仅需4元，请点击确定按钮继续", 400, 4, "解锁奥迪R8", "6元解锁车辆奥迪R8", 6),
		new PayInfo(7, "解锁法拉利F458", "永久拥有法拉利F458仅需6元，请点击确定按钮继续", 600, 6, "解锁法拉利F458", "6元解锁车辆法拉利F458", 6),
		new PayInfo(8, "解锁兰博基尼LP570", "永久拥有兰博基尼LP570仅需10元，请点击确定按钮继续", 1000, 10, "解锁兰博基尼LP570", "12元解锁车辆兰博基尼LP570", 12),
		new PayInfo(9, "注册游戏", "注册游戏获得更好的游戏体验仅需6元(赠送价值6元法拉利跑车和5000金币)，请点击确定按钮继续", 600, 6, "注册游戏", "注册游戏", 0),
		new PayInfo(10, "解锁福特野马GT", "永久拥有福特野马GT仅需12元，请点击确定按钮继续", 1200, 12, "解锁福特野马GT", "12元解锁车辆福特野马GT", 12),
		new PayInfo(11, "解锁科尼赛克AGERA-R", "永久拥有科尼赛克AGERA-R仅需30元，请点击确定按钮继续", 3000, 30, "解锁科尼赛克AGERA-R", "30元解锁车辆科尼赛克AGERA-R", 30),
		new PayInfo(12, "解锁经典版车漆", "解锁1个经典版车漆仅需2元，请点击确定按钮继续", 200, 2, "解锁经典版车漆", "解锁经典版车漆", 0),
		new PayInfo(13, "解锁珍藏版车漆", "解锁1个珍藏版车漆仅需6元，请点击确定按钮继续", 600, 6, "解锁珍藏版车漆", "6元解锁1个珍藏版车漆", 6)
	};
}

/// <summary>
/// 角色属性实体类
/// </summary>
public class PropCarInfo
{
	//车的id编号
	private int _id;
	//最高速度
	private float _MaxSpeed;
	//阻力
	private float _Drag;
	//转向稳定性
	private float _SteerStability;
	
	/// <summary>
	/// Leaves every stat at 0 until the properties are assigned.
	/// </summary>
	public PropCarInfo()
	{
	}

	/// <summary>
	/// Assigns through the properties rather than the backing fields; the last three values go to
	/// auto-properties that have no named field.
	/// </summary>
	public PropCarInfo(int id, float MaxSpeed, float Drag, float SteerStability, float DriftCornerStability, float maximumSteering, int gearCount)
	{
		this.id = id;
		this.MaxSpeed = MaxSpeed;
		this.Drag = Drag;
		this.SteerStability = SteerStability;
		this.DriftCornerStability = DriftCornerStability;
		this.MaximumSteering = maximumSteering;
		this.GearCount = gearCount;
	}
	
	public int id 
	{
		get { return _id; }
		set { _id = value; }
	}

	public float MaxSpeed 
	{
		get { return _MaxSpeed; }
		set { _MaxSpeed = value; }
	}
	
	public float Drag 
	{
		get { return _Drag; }
		set { _Drag = value; }
	}

	public float SteerStability 
	{
		get { return _SteerStability; }
		set { _SteerStability = value; }
	}

	public float DriftCornerStability { get; set; }

	public float MaximumSteering { get; set; }

	public int GearCount { get; set; }
}

/// <summary>
/// 财物或升级信息
/// </summary>
public class PropInfo : MetaInfo
{
	private string _fieldname;//字段名
	private int _needMoney;//需要支付的货币
	private string _supplementExplain;//补充说明
	private int _sellingPrice;//出售价格
	private int _purchase;//消耗
	private string _resourceImg;//资源图片
	private string _text;
	private string _description;//描述
	private int _propertyValue;
	private int _unitPrice;
	private string _performance;
	private string _effect;

	/// <summary>
	/// Stores all twelve arguments in the same order as the parameters. None are checked, so null
	/// strings stay null.
	/// </summary>
	public PropInfo(string fieldname, int needMoney, string supplementExplain, int sellingPrice, int purchase, string resourceImg, string text, string description, int propertyValue, int unitPrice, string performance, string effect)
	{
		this._fieldname = fieldname;
		this._needMoney = needMoney;
		this._supplementExplain = supplementExplain;
		this._sellingPrice = sellingPrice;
		this._purchase = purchase;
		this._resourceImg = resourceImg;
		this._text = text;
		this._description = description;
		this._propertyValue = propertyValue;
		this._unitPrice = unitPrice;
		this._performance = performance;
		this._effect = effect;
	}
	
	public string Fieldname
    {
        get
        {
            return this._fieldname;
        }
    }
	
	public int NeedMoney
    {
        get
        {
            return this._needMoney;
        }
    }
	
	public string SupplementExplain
    {
        get
        {
            return this._supplementExplain;
        }
    }
	
	public int SellingPrice
    {
        get
        {
            return this._sellingPrice;
        }
    }
	
	public int Purchase
    {
        get
        {
            return this._purchase;
        }
    }
	
	public string ResourceImg
    {
        get
        {
            return this._resourceImg;
        }
    }
	
	public string Text
    {
        get
        {
            return this._text;
        }
    }
	
	public string Description
    {
        get
        {
            return this._description;
        }
    }
	
	public int PropertyValue
    {
        get
        {
            return this._propertyValue;
        }
    }
	
	public int UnitPrice
    {
        get
        {
            return this._unitPrice;
        }
    }
	
	public string Performance
    {
        get
        {
            return this._performance;
        }
    }
	
	public string Effect
    {
        get
        {
            return this._effect;
        }
    }
}

/// <summary>
/// 道具属性
/// </summary>
public class PropItemInfo
{
	//道具id
	private int _id;
	//无伤升级系数
	private float invincibleBenefit;
	//油耗升级系数
	private float reduceGasBenefit;
	//更换方向盘系数
	private float operationBenefit;
	//磁铁升级系数
	private float powerMagnetBenefit;
	
	/// <summary>
	/// The parameterless form leaves the id and all four bonus factors at 0.
	/// </summary>
	public PropItemInfo()
	{
	}

	/// <summary>
	/// The id goes through its property, while the four bonus factors are written straight to the
	/// fields that the matching properties read and write.
	/// </summary>
	public PropItemInfo(int id, float invincibleBenefit, float reduceGasBenefit, float operationBenefit, float powerMagnetBenefit)
	{
		this.id = id;
		this.invincibleBenefit = invincibleBenefit;
		this.reduceGasBenefit = reduceGasBenefit;
		this.operationBenefit = operationBenefit;
		this.powerMagnetBenefit = powerMagnetBenefit;
	}
	
	public int id 
	{
		get { return _id; }
		set { _id = value; }
	}
	
	public float InvincibleBenefit 
	{
		get { return invincibleBenefit; }
		set { invincibleBenefit = value; }
	}
	
	public float ReduceGasBenefit 
	{
		get { return reduceGasBenefit; }
		set { reduceGasBenefit = value; }
	}

	public float OperationBenefit
	{
		get { return operationBenefit; }
		set { operationBenefit = value; }
	}
	
	public float PowerMagnetBenefit
	{
		get { return powerMagnetBenefit; }
		set { powerMagnetBenefit = value; }
	}
}
