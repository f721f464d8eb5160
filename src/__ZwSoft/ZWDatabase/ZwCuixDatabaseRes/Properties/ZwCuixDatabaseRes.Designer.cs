namespace ZwCuixDatabaseRes {
    using System;
    
    
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    public class Manager {
        
        private global::System.Resources.ResourceManager m_resMgr;
        
        private global::System.Globalization.CultureInfo m_usedCul;

        private System.Resources.ResourceSet m_curResSet;
        private static readonly global::System.Globalization.CultureInfo sDefaultCulture = global::System.Globalization.CultureInfo.CurrentUICulture;
        private static Manager sResManager = null;

        public static Manager Instance()
        {
            return sResManager;
        }

        public static Manager LoadResource(System.Globalization.CultureInfo destCul)
        {
            if (null == destCul)
            {
                return sResManager;
            }
            if (null == sResManager)
            {
                sResManager = new Manager(destCul);
            }
            else if (null == sResManager.m_curResSet || !sResManager.CurrentCulture.Equals(destCul))
            {
                sResManager.SwitchCulture(destCul);
            }
            return sResManager;
        }

        protected Manager(global::System.Globalization.CultureInfo reqCul)
        {
            System.Reflection.Assembly assm = System.Reflection.Assembly.GetAssembly(this.GetType());
            if(null == assm)
            {
                throw new System.Exception("Assembly error!");
            }

            this.m_resMgr = new global::System.Resources.ResourceManager("ZwCuixDatabaseRes.Properties.ZwCuixDatabaseRes", assm);

            if (null == this.m_resMgr)
            {
                throw new Exception("Fail to construct resource manager");
            }

            if(null == reqCul)
            {
                reqCul = sDefaultCulture;
            }
            if(null == reqCul)
            {
                throw new Exception("null CultureInfo");
            }

            m_usedCul = reqCul;
            this.m_curResSet = this.m_resMgr.GetResourceSet(this.m_usedCul, true, true);
            if (null == this.m_curResSet)
            {
                throw new System.Exception(string.Format(@"Language of culture ""{0}"" was not found!", m_usedCul.Name));
            }

        }

        /// <summary>
        ///   返回资源的根名称。
        /// </summary>
        public string BaseName {
            get {
                return this.m_resMgr.BaseName;
            }
        }

        /// <summary>
        ///   获取或设置此资源类查找资源时使用的区域性。
        /// </summary>
        public System.Globalization.CultureInfo CurrentCulture {
            get {
                return m_usedCul;
            }
            set {
                this.SwitchCulture(value);
            }
        }

        public void SwitchCulture(System.Globalization.CultureInfo newCul)
        {
            if (null == newCul)
                newCul = sDefaultCulture;

            if (m_curResSet != null)
            {
                //关闭之前的资源表
                m_resMgr.ReleaseAllResources();

            }
            m_usedCul = newCul;
            this.m_curResSet = this.m_resMgr.GetResourceSet(this.m_usedCul, true, true);
            if (null == this.m_curResSet)
            {
                throw new System.Exception(string.Format(@"Language of culture ""{0}"" was not found!", m_usedCul.Name));
            }
        }
        
        /// <summary>
        ///   查找与指定的缓存key相关的本地化字符串。
        /// </summary>
        public string GetString(string resName) {
            if (string.IsNullOrEmpty(resName))
            {
                return string.Empty;
            }
            return m_curResSet.GetString(resName);
        }

        /// <summary>
        ///   查找一个指定缓存key的资源对象。
        /// </summary>
        public object this[string resName] {
            get {
                return this.GetObject(resName);
            }
        }

        /// <summary>
        /// 访问当前区域性的已本地化资源。
        /// </summary>
        public object GetObject(string resName)
        {
            if(string.IsNullOrEmpty(resName))
            {
                return null;
            }
            return m_curResSet.GetObject(resName);
        }

        /// <summary>
        /// 访问已本地化的资源。默认为当前线程的 CurrentUICulture
        /// </summary>
        public System.Drawing.Icon GetIco(string icoName)
        {
            if (string.IsNullOrEmpty(icoName))
            {
                return null;
            }
            var icoObj = m_resMgr.GetObject(icoName);
            if(null == icoObj)
            {
                return null;
            }

            return icoObj as System.Drawing.Icon;
        }

        public System.IO.UnmanagedMemoryStream GetStream(string resName)
        {
            if (string.IsNullOrEmpty(resName))
            {
                return null;
            }

            return m_resMgr.GetStream(resName, this.m_usedCul);
        }


        /// <summary>
        /// 释放全部资源
        /// </summary>
        public void ReleaseAllResources()
        {
            this.m_resMgr.ReleaseAllResources();
            m_curResSet = null;
        }

    }
}
