/*
 * Hosts the tower screen. On start it registers its mediator, publishes itself through a static
 * instance and adds the left panel. Incoming TowerVO data is forwarded to that panel, and destroy
 * resets the shared map selection and clears the related state.
 */
using UnityEngine;
using AssemblyCSharp;

public class MagicTowerWindow : Window
{
    MagicTowerMediator magicTowerMediator;

    public MagicLeftPanel magicLeftPanel;
    public static MagicTowerWindow Instance;
    protected override void OnStart()
    {
        base.OnStart();
        magicTowerMediator = new MagicTowerMediator(this);
        AppFacade.getInstance().RegisterMediator(magicTowerMediator);
        gameObject.name = "MagicTower";
        Instance = this;
        InitUI();
    }

    public override void destroy()
    {
        base.destroy();
        // Resetting the static selection makes the next opening start at the first map type.
        MagicLeftPanel.spriteSelect = 0;
        Instance = null;
        MagicInfoControl.Instance.Clean();
        AppFacade.getInstance().RemoveMediator("MagicTowerMediator");
    }

    private void InitUI()
    {
        setSize(1000, 570);
        GameObject go = UICreate.createGameObject(content, 0, 0, 0);
        go.transform.localPosition = new Vector3(500, -280);
        this.magicLeftPanel = go.AddComponent<MagicLeftPanel>();
        // The control link is set before Init, because Init reads this window's depth.
        this.magicLeftPanel.SetControl(this);
        this.magicLeftPanel.Init();
    }

    public void SetData(TowerVO vo)
    {
        this.magicLeftPanel.SetData(vo);
    }

    private void Complete()
    {
    }

}
