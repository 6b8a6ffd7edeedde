/*
 * Keeps couple-mall state in one lazily created shared instance: the couple currency total and the
 * goods list shown in the mall, beside a per-good price, currency and buy-limit record.
 */
using UnityEngine;
using System.Collections.Generic;
public class CoupleMallManager
{
    private static CoupleMallManager instance = null;
    public int couPleValue = 0;
    public List<ToolVO> listItem=null;

    private CoupleMallManager() 
    {
        
    }
    public static CoupleMallManager GetInstance()
    {
        if (instance == null)
        {
            instance = new CoupleMallManager();
        }

        return instance;
    }
}

public class CoupleMallItemData 
{
    public int goodsId;
    public int moneyType;
    public int money;
    public int limitBuyCount;
    public int buyCount;
    public bool isUpdate;
}
