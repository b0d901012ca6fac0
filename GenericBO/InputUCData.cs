/*
 * Holds no data; RootNode still creates one for its InputData property.
 */
namespace GenericBO
{
    public class InputUCData
    {
        public InputUCData()
        {
        }
    }
}
