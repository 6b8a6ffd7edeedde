/*
 * Routes PureMVC notifications to the daily task proxy: "SGetDailyTaskInfo" asks for daily info,
 * while "sGetActiveAward" and "sGetResource" forward the notification body. Other names are
 * ignored.
 */
using PureMVC.Patterns;
using PureMVC.Interfaces;

public class TaskDailyCommand : SimpleCommand
{
        private TaskDailyProxy proxy;

        public TaskDailyCommand()
        {
                // The proxy is looked up once, by TaskDailyProxy.NAME, when the command is
                // created.
                proxy = Facade.RetrieveProxy(TaskDailyProxy.NAME) as TaskDailyProxy;
        }

        public override void Execute(INotification notification)
        {
                object body = notification.Body;
                string name = notification.Name;
                switch (name)
                {
          case  "SGetDailyTaskInfo":
                            proxy.sGetDaily();
                            break;
                    case "sGetActiveAward":
                            proxy.sGetActiveAward(body);
                        break;
                    case "sGetResource":
                            proxy.sGetResource(body);
                        break;
                }
        }
}
