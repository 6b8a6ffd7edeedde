/*
 * Base class for ladder panels: initUI calls askInfo by default; subclasses override all three
 * hooks.
 */
using UnityEngine;
using msg;
/**
 * @创建时间:[2016/10/10]
 * @功能说明:天梯界面基础类
 * 
 **/
public class SkyStairBasePanel : BasePanel
{
    virtual internal void initUI() { askInfo(); }
    virtual internal void updateInfo() { }
    virtual internal void askInfo() { }
}
