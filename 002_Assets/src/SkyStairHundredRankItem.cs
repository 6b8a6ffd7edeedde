/*
 * One row of the season top-hundred ranking, bound to a SeasonTop record. The first setData call
 * starts loading the "ranking" atlas, and createUI builds all labels in the load callback. Later
 * calls rewrite the label texts only after those labels exist. setRankStyle switches between a
 * medal sprite and a plain number label depending on the rank.
 */
using System;
using UnityEngine;
using AssemblyCSharp;
using msg;

public class SkyStairHundredRankItem : DragListCell
{
    private GameObject _spBg;
    private UIAtlas _atlas;

    private UILabel _lblRank;
    private UISprite spRank;

    private UILabel _lblName;
    private UILabel _lblCareer;

    private UILabel _lblPower;
    private UILabel _lblStage;

    private UILabel _lblServer;
    private UILabel _lblScore;

    private SeasonTop _vo;


    protected override void createChildren()
    {
        base.createChildren();

        transform.localScale = Vector3.one;

        onClick = onItemClick;
    }

    private void onItemClick(GameObject go)
    {
        
    }

    /// <summary>
    /// Runs as the load callback and reads _vo at that moment, so the most recent record set before
    /// loading finishes is the one shown.
    /// </summary>
    private void createUI(LoadParam param)
    {
        _atlas = param.uiatlas;

        _spBg = UICreate.createGameObject(gameObject, 0, 0);

        UISprite spLine = UICreate.createUISprite(gameObject, "Line", 0, 0);
        spLine.SetDimensions(958, 2);
        spLine.transform.localPosition = new Vector3(0, -25);
        spLine.depth = 3;

        _lblRank = UICreate.createLabelType(_spBg.gameObject, "1st", 101, -415, 0, 1, 1, fontSize: 20);
        _lblRank.depth = 4;

        spRank = UICreate.createUISprite(_spBg.gameObject, "iconx_paihang1", -415, 0);
        spRank.depth = 4;
        spRank.SetDimensions(52, 47);

        _lblName = UICreate.createLabelType(_spBg.gameObject, _vo.name, 107, -278, 0, 1, 1, fontSize: 20);
        _lblName.depth = 4;

        // The career comes from the first digit of occ; for example, occ 2013 gives "2" and then
        // GetBigCareer(2).
        _lblCareer = UICreate.createLabelType(_spBg.gameObject, ItemCommand.getInstance().GetBigCareer((int.Parse(_vo.occ.ToString().Substring(0, 1)))), 107, -138, 0, 1, 1, fontSize: 20);
        _lblCareer.depth = 4;

        _lblPower = UICreate.createLabelType(_spBg.gameObject, ((long)_vo.force).ToString(), 107, 14, 0, 1, 1, fontSize: 20);
        _lblPower.depth = 4;

        _lblStage = UICreate.createLabelType(_spBg.gameObject, _vo.platform, 107, 128, 0, 1, 1, fontSize: 20);
        _lblStage.depth = 4;

        _lblServer = UICreate.createLabelType(_spBg.gameObject, _vo.serverName, 107, 244, 0, 1, 1, fontSize: 20);
        _lblServer.depth = 4;

        _lblScore = UICreate.createLabelType(_spBg.gameObject, ((long)_vo.score).ToString(), 107, 400, 0, 1, 1, fontSize: 20);
        _lblScore.depth = 4;

        setRankStyle();
    }

    bool _isInit = false;
    protected override void setData(object data)
    {
        _vo = data as SeasonTop;

        if (!_isInit)
        {
            _isInit = true;

            // Removes "?" from the atlas path before loading; the load happens only once per cell.
            LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("ranking","").Replace("?",""), createUI, null, null, null, 2);
        }
        else if (_lblName != null)
        {
            // Reached only once createUI has created the labels; before that, createUI itself
            // picks up the newest _vo.
            _lblName.text = _vo.name;
            _lblCareer.text = ItemCommand.getInstance().GetBigCareer((int.Parse(_vo.occ.ToString().Substring(0, 1))));
            _lblPower.text = ((long)_vo.force).ToString();
            _lblStage.text = _vo.platform;
            _lblServer.text = _vo.serverName;
            _lblScore.text = ((long)_vo.score).ToString();

            setRankStyle();
        }
    }

    private void setRankStyle()
    {
        // Ranks above 3 show their number; ranks 1 to 3 use sprite "iconx_paihang" + index, so
        // rank 2 gives "iconx_paihang2". Any index of 3 or below takes this branch.
        if (_vo.index > 3)
        {
            spRank.gameObject.SetActive(false);
            _lblRank.gameObject.SetActive(true);
            _lblRank.text = _vo.index + "";
        }
        else
        {
            spRank.gameObject.SetActive(true);
            _lblRank.gameObject.SetActive(false);
            spRank.spriteName = "iconx_paihang" + _vo.index;
            spRank.MakePixelPerfect();
        }
    }


}
