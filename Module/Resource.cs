/*
 * Gives typed access to the embedded resource table "WELNORA.Module.Resource". The ResourceManager
 * is built on first access and then reused, and widget_border looks up its bitmap by name through
 * that manager on every read.
 */
namespace WELNORA.Module
{
    /// <summary>
    /// 强类型资源类（Resource.resx），按 StronglyTypedResourceBuilder 的样式手写
    /// </summary>
    internal class Resource
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("WELNORA.Module.Resource", typeof(Resource).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// 边框背景图（空白占位图）
        /// </summary>
        internal static global::System.Drawing.Bitmap widget_border
        {
            get
            {
                // GetObject returns null when no resource has this name, and the cast passes that
                // null through to the caller.
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("widget_border");
            }
        }
    }
}
