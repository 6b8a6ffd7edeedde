/*
 * Base panel that runs Init once on start; subclasses override Init and the empty left, right and
 * middle update hooks.
 */
using UnityEngine;

public class OperationBasePanel :BasePanel {

    protected override void OnStart()
    {
        base.OnStart();
        Init();

    }

    virtual internal void Init()
    {

    }

    virtual internal void updataLeft()
    {
    }

    virtual internal void updataRight()
    {
    }

    virtual internal void updataMiddle()
    {
    }
}
