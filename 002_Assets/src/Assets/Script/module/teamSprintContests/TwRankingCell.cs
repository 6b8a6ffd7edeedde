/*
 * A list cell with four centred labels 140 units apart, filled from a RankingData: rank, name,
 * score and formatted time.
 */
using UnityEngine;
using AssemblyCSharp;

/// <summary>
/// 登峰造极排行的一行: 名次, 名字, 积分, 用时
/// </summary>
public class TwRankingCell : DragListCell
{
    private UILabel[] labels = new UILabel[4];

    protected override void createChildren()
    {
        base.createChildren();
        for (int i = 0; i < labels.Length; i++)
        {
            labels[i] = UICreate.createLabel(gameObject, "", -240 + i * 140, 0, 120, 30, 20);
            labels[i].pivot = UIWidget.Pivot.Center;
        }
    }

    protected override void setData(object v)
    {
        RankingData data = v as RankingData;
        // Data that is not a RankingData, or data that arrives before the labels exist, leaves the
        // cell unchanged.
        if (data == null || labels[0] == null) return;
        // A rank of 0 or below shows "-".
        labels[0].text = data.rank > 0 ? data.rank.ToString() : "-";
        labels[1].text = data.name;
        labels[2].text = data.score.ToString();
        labels[3].text = TimeTransform.getInstance().transSeconds5(data.time);
    }

    /// <summary>自己的排名</summary>
    public void SetMySelfData(RankingData data)
    {
        setValue(data);
    }
}
