namespace Selneza.Properties {
    
    
    /// <summary>
    /// Resources.resx 의 그림 (메모 창 닫기 단추)
    /// </summary>
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan = new global::System.Resources.ResourceManager("Selneza.Properties.Resources", typeof(Resources).Assembly);
        
        internal static global::System.Drawing.Bitmap pop_wc_close_over {
            get { return ((global::System.Drawing.Bitmap)(resourceMan.GetObject("pop_wc_close_over"))); }
        }
        
        internal static global::System.Drawing.Bitmap pop_wc_close_click {
            get { return ((global::System.Drawing.Bitmap)(resourceMan.GetObject("pop_wc_close_click"))); }
        }
        
        internal static global::System.Drawing.Bitmap pop_wc_close_normal {
            get { return ((global::System.Drawing.Bitmap)(resourceMan.GetObject("pop_wc_close_normal"))); }
        }
    }
}
