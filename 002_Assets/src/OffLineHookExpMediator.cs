/*
 * An empty PureMVC mediator: only a NAME constant that hides the base one, plus an empty
 * constructor.
 */
using PureMVC.Patterns;

public class OffLineHookExpMediator : Mediator
{
    public new const string NAME = "OffLineHookExpMediator";

    // Constructors
    public OffLineHookExpMediator()
    {
    }
}
