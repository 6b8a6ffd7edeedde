namespace AssemblyCSharp
{
    //a message that a connection sends: BaseCmd, or a Proto… message with its number as type id
    public interface ICmd
    {
        int getTypeId();
    }
}
