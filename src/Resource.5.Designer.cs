#pragma warning disable 1591

namespace fittolerance.Droid {
    
    
    /// <summary>
    ///  Máy khởi tạo tài nguyên
    ///  'Tài nguyên AaptResourceBuilder'
    /// </summary>
    public partial class Resource {
        
        /// <summary>
        ///  Tài nguyên 'kiểu'.
        /// </summary>
        public partial class Styleable {
            
            private Styleable() {
            }
        }
        
        /// <summary>
        ///  Tài nguyên 'xml'
        /// </summary>
        public partial class Xml {
            
            /// <summary>
            ///  <c> @xml/image_share_filepaths </c>
            /// </summary>
            public const int image_share_filepaths = 2131820544;
            
            /// <summary>
            ///  <c> @xml/xamarin_essentials_fileprovider_file_paths </c>
            /// </summary>
            public const int xamarin_essentials_fileprovider_file_paths = 2131820545;
            
            static Xml() {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Xml() {
            }
        }
    }
}
#pragma warning restore 1591
