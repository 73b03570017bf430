namespace Launcher.Properties {
    using System;
    
    
    /// <summary>
    ///   Một lớp tài nguyên mạnh kiểu như vậy để tra cứu bản địa hóa và tài nguyên khác,...
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal partial class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        /// <summary>
        ///   Trả về thực thể ResourceManager được lưu trong bộ nhớ đệm bởi lớp này.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Launcher.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap bg_star {
            get {
                object obj = ResourceManager.GetObject("bg_star", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap close_96px {
            get {
                object obj = ResourceManager.GetObject("close-96px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap eye_50px {
            get {
                object obj = ResourceManager.GetObject("eye-50px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap google_recaptcha_512px {
            get {
                object obj = ResourceManager.GetObject("google-recaptcha-512px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap hide_50px {
            get {
                object obj = ResourceManager.GetObject("hide-50px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Byte[].
        /// </summary>
        internal static byte[] ico {
            get {
                object obj = ResourceManager.GetObject("ico", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap icons_phone_50px {
            get {
                object obj = ResourceManager.GetObject("icons_phone_50px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap icons8_add_user_group_man_man_50px {
            get {
                object obj = ResourceManager.GetObject("icons8-add_user_group_man_man-50px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap icons8_close_window_50px_1 {
            get {
                object obj = ResourceManager.GetObject("icons8-close-window-50px_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap icons8_forgot_password_50px {
            get {
                object obj = ResourceManager.GetObject("icons8-forgot_password_50px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap icons8_male_user_50px {
            get {
                object obj = ResourceManager.GetObject("icons8-male-user-50px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap icons8_marked_mail_50px {
            get {
                object obj = ResourceManager.GetObject("icons8_marked_mail_50px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap info {
            get {
                object obj = ResourceManager.GetObject("info", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
