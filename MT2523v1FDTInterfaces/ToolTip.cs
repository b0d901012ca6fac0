namespace FDTInterfaces
{
    /// <summary>
    /// Tool tip information of the device parameters, one instance as GenericBO.RootNode.
    /// </summary>
    public class ToolTip
    {
        /// <summary>
        /// The constructor is private, so ToolTipInstance is the only way to get an instance.
        /// </summary>
        private ToolTip()
        {
        }

        private static ToolTip toolTip;

        public static ToolTip ToolTipInstance()
        {
            if (toolTip == null)
            {
                toolTip = new ToolTip();
            }

            return toolTip;
        }
    }
}
