namespace DAG.BLL.Engine
{
    /// <summary>
    /// Fills the code templates; holds nothing yet.
    /// </summary>
    public class TemplateEngine
    {
    }
}
