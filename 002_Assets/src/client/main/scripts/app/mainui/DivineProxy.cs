using Proto;
using PureMVC.Patterns;

namespace AssemblyCSharp
{
    public class DivineProxy : Proxy
    {
        public new static string NAME = "DivineProxy";

        private IConnection con;

        public DivineProxy() : base(NAME)
        {
        }
    }
}
