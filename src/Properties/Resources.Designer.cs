namespace ReadStock.Properties
{
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("ReadStock.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        //股票代码与名称，每行 "代码<TAB>名称"
        internal static string stocknum
        {
            get
            {
                return ResourceManager.GetString("stocknum");
            }
        }
    }
}
