/*
 * Holds no data; RootNode still creates one for its OutputData property.
 */
namespace GenericBO
{
    public class OutputUCData
    {
        public OutputUCData()
        {
        }
    }
}
