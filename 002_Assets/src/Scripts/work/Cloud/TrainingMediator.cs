/*
 * Forwards server replies to the training view. TrainingProxy raises the "r" notifications listed
 * here, and HandleNotification passes each typed proto to the matching TrainingWindow method.
 */
using System.Collections.Generic;
using AssemblyCSharp;
using Proto;
public class TrainingMediator : PureMVC.Patterns.Mediator
{
    public const string NAME = "TrainingMediator";

    public TrainingMediator(object viewComponent)
        : base(TrainingMediator.NAME, viewComponent)
    {


    }
    /// <summary>
    /// The view component given to the constructor, cast to TrainingWindow; null if it is another
    /// type.
    /// </summary>
    public TrainingWindow view
    {
        get { return ViewComponent as TrainingWindow; }
    }


    public override IList<string> ListNotificationInterests()
    {
        List<string> interests = new List<string>(); ;
        interests.Add("rYungong");
        interests.Add("rShougong");
        interests.Add("rTrainingInfo");
        interests.Add("rXianqiExchange");
        return interests;
    }


    public override void HandleNotification(PureMVC.Interfaces.INotification notification)
    {
        string name = notification.Name;
        object body = notification.Body;
        switch (name)
        {
            case "rYungong":
                // Each body is cast with as, so a body of another type reaches the view as null.
                view.yungong(body as Proto51402201);
                break;
            case "rShougong":
                view.shougong(body as Proto51402203);
                break;
            case "rXianqiExchange":
                view.rXianqiExchange(body as Proto51402204);
                break;
            case "rTrainingInfo":
                view.setData(body as Proto51402205);
                break;
        }
    }
}
