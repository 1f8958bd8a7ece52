namespace DAG.BLL.Engine
{
    /// <summary>
    /// Base class of the code generators.
    /// </summary>
    public class BaseEngineClass
    {
    }
}
