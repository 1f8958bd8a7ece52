namespace DAG.BLL.Engine
{
    /// <summary>
    /// Helper for the generated data access code; holds nothing yet.
    /// </summary>
    public class DataAccessHelper
    {
    }
}
