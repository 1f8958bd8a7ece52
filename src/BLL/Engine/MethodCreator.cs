namespace DAG.BLL.Engine
{
    /// <summary>
    /// Creates the generated methods; holds nothing yet.
    /// </summary>
    public class MethodCreator
    {
    }
}
