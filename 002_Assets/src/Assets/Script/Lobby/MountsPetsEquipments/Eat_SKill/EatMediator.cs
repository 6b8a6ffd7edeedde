/*
 * Passes skill-eating notifications to EatWindow: select all or none, eat the selected skills,
 * play the effect when the result arrives, reset the item and refresh the current skill. Every
 * case calls getView, so the view component must be an EatWindow.
 */
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;

// 吃技能 主界面的 mediator
namespace AssemblyCSharp {
  public class EatMediator : Mediator {
    public new const string NAME = "EatMediator";

    public EatMediator(object viewComponent) : base(NAME, viewComponent) {
    }

    public EatWindow getView() {
      return ViewComponent as EatWindow;
    }

    public override IList<string> ListNotificationInterests() {
      return new List<string>() {
        "eatCheckAll",      //全选/全不选
        "eatSelectedSkill", //吞噬选中的技能
        "rsPetSkillEat",    //吞噬结果
        "resetEatItem",
        "updateCurSkill",
      };
    }

    public override void HandleNotification(INotification notification) {
      switch (notification.Name) {
        case "eatCheckAll":
          // The body must be a boxed bool; anything else, null included, makes the cast throw.
          getView().setCheckStatus((bool)notification.Body);
          break;
        case "eatSelectedSkill":
          getView().eatSkill();
          break;
        case "rsPetSkillEat":
          getView().playEffect();
          break;
        case "resetEatItem":
          getView().resetEatItem();
          break;
        case "updateCurSkill":
          getView().updateCurSkill();
          break;
      }
    }
  }
}
