/*
 * Declares TopRightPanel with only an empty constructor.
 */
namespace AssemblyCSharp
{
    public class TopRightPanel
    {
        public TopRightPanel()
        {
        }


    }
}
