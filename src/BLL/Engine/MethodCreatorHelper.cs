/*
 * Declares a class with only an empty parameterless constructor.
 */
namespace DAG.BLL.Engine
{
    public class MethodCreatorHelper
    {
        public MethodCreatorHelper()
        {
        }
    }
}
