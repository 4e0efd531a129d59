namespace A {
    /// <summary>
    ///   یک کلاس منبع با نوع قوی، برای جستجوی رشته‌های محلی‌شده و غیره.
    /// </summary>
    // این کلاس به‌طور خودکار به‌وسیله کلاس ایجاد شده است
    // StronglyTypedResourceBuilder به‌وسیله ابزاری مانند ResGen یا Visual Studio.
    // برای افزودن یا حذف یک عضو، فایل .ResX خود را ویرایش کنید و سپس دوباره ResGen
    // را با گزینه /str اجرا کنید، یا پروژه VS خود را دوباره بسازید.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   نمونه ResourceManager کش شده‌ای را که این کلاس بازگردانده است، برمی‌گرداند.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager(CE.M(340158), typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   ویژگی CurrentUICulture نمونه برگردانی فعلی این نمونه منبع مقید را بازنویسی می‌کند.
        /// </summary>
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
        ///   یک رشته محلی‌شده را جستجو می‌کند.
        /// </summary>
        internal static string BimehBaseInfo {
            get {
                return ResourceManager.GetString(CE.M(169831), resourceCulture);
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap certificate {
            get {
                object obj = ResourceManager.GetObject(CE.M(40932), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap change_16 {
            get {
                object obj = ResourceManager.GetObject(CE.M(340167), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap check_icon {
            get {
                object obj = ResourceManager.GetObject(CE.M(340186), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک رشته محلی‌شده را جستجو می‌کند.
        /// </summary>
        internal static string Cities {
            get {
                return ResourceManager.GetString(CE.M(67186), resourceCulture);
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap clearform {
            get {
                object obj = ResourceManager.GetObject(CE.M(340207), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap clearform1 {
            get {
                object obj = ResourceManager.GetObject(CE.M(340226), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap close_icon {
            get {
                object obj = ResourceManager.GetObject(CE.M(340247), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap copy_icon {
            get {
                object obj = ResourceManager.GetObject(CE.M(340268), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک رشته محلی‌شده را جستجو می‌کند.
        /// </summary>
        internal static string Countries {
            get {
                return ResourceManager.GetString(CE.M(32236), resourceCulture);
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap date16 {
            get {
                object obj = ResourceManager.GetObject(CE.M(340287), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap Delete12w {
            get {
                object obj = ResourceManager.GetObject(CE.M(340300), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap deleteitem {
            get {
                object obj = ResourceManager.GetObject(CE.M(340319), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap document_open {
            get {
                object obj = ResourceManager.GetObject(CE.M(340340), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap downblue {
            get {
                object obj = ResourceManager.GetObject(CE.M(340367), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap Edit3 {
            get {
                object obj = ResourceManager.GetObject(CE.M(340384), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک رشته محلی‌شده را جستجو می‌کند.
        /// </summary>
        internal static string EmpPaymentReduceTypes {
            get {
                return ResourceManager.GetString(CE.M(340395), resourceCulture);
            }
        }
        
        /// <summary>
        ///   یک رشته محلی‌شده را جستجو می‌کند.
        /// </summary>
        internal static string EmpPosts {
            get {
                return ResourceManager.GetString(CE.M(169667), resourceCulture);
            }
        }

        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap EndDate {
            get {
                object obj = ResourceManager.GetObject(CE.M(94022), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap Excel2_16 {
            get {
                object obj = ResourceManager.GetObject(CE.M(340438), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap exit {
            get {
                object obj = ResourceManager.GetObject(CE.M(340457), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap Eyeicon {
            get {
                object obj = ResourceManager.GetObject(CE.M(340466), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap Favorite {
            get {
                object obj = ResourceManager.GetObject(CE.M(340481), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap filter {
            get {
                object obj = ResourceManager.GetObject(CE.M(340498), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap First {
            get {
                object obj = ResourceManager.GetObject(CE.M(340511), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap First_icon {
            get {
                object obj = ResourceManager.GetObject(CE.M(340522), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap Floppy {
            get {
                object obj = ResourceManager.GetObject(CE.M(340543), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک رشته محلی‌شده را جستجو می‌کند.
        /// </summary>
        internal static string GeneralList_A4_Landscape {
            get {
                return ResourceManager.GetString(CE.M(340556), resourceCulture);
            }
        }
        
        /// <summary>
        ///   یک رشته محلی‌شده را جستجو می‌کند.
        /// </summary>
        internal static string GeneralList_A4_Portrate {
            get {
                return ResourceManager.GetString(CE.M(340605), resourceCulture);
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Icon را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Icon Dradarel_Accounting {
            get {
                object obj = ResourceManager.GetObject(CE.M(340652), resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap Dradarel_Accounting2 {
            get {
                object obj = ResourceManager.GetObject(CE.M(340683), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap ie {
            get {
                object obj = ResourceManager.GetObject(CE.M(43270), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap Industry_Return_icon {
            get {
                object obj = ResourceManager.GetObject(CE.M(340716), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap Last {
            get {
                object obj = ResourceManager.GetObject(CE.M(340757), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap Last_icon {
            get {
                object obj = ResourceManager.GetObject(CE.M(340766), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap LoginKey {
            get {
                object obj = ResourceManager.GetObject(CE.M(340785), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک رشته محلی‌شده را جستجو می‌کند.
        /// </summary>
        internal static string MaliatBaseInfo {
            get {
                return ResourceManager.GetString(CE.M(169513), resourceCulture);
            }
        }
        
        /// <summary>
        ///   یک رشته محلی‌شده را جستجو می‌کند.
        /// </summary>
        internal static string MySqlSchemaSql {
            get {
                return ResourceManager.GetString(CE.M(340802), resourceCulture);
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap navigate_down_icon {
            get {
                object obj = ResourceManager.GetObject(CE.M(340831), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap next {
            get {
                object obj = ResourceManager.GetObject(CE.M(340868), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap next_blue_icon {
            get {
                object obj = ResourceManager.GetObject(CE.M(340877), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap Next_icon {
            get {
                object obj = ResourceManager.GetObject(CE.M(340906), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap NoFilter {
            get {
                object obj = ResourceManager.GetObject(CE.M(340925), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap NoFilter1 {
            get {
                object obj = ResourceManager.GetObject(CE.M(340942), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap NoFilter16 {
            get {
                object obj = ResourceManager.GetObject(CE.M(340961), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numCircleDark_0 {
            get {
                object obj = ResourceManager.GetObject(CE.M(340982), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numCircleDark_00 {
            get {
                object obj = ResourceManager.GetObject(CE.M(341013), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numCircleDark_000 {
            get {
                object obj = ResourceManager.GetObject(CE.M(341046), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numCircleDark_1 {
            get {
                object obj = ResourceManager.GetObject(CE.M(341081), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numCircleDark_2 {
            get {
                object obj = ResourceManager.GetObject(CE.M(341112), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numCircleDark_3 {
            get {
                object obj = ResourceManager.GetObject(CE.M(341143), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numCircleDark_4 {
            get {
                object obj = ResourceManager.GetObject(CE.M(341174), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numCircleDark_5 {
            get {
                object obj = ResourceManager.GetObject(CE.M(341205), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numCircleDark_6 {
            get {
                object obj = ResourceManager.GetObject(CE.M(341236), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numCircleDark_7 {
            get {
                object obj = ResourceManager.GetObject(CE.M(341267), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numCircleDark_8 {
            get {
                object obj = ResourceManager.GetObject(CE.M(341298), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numCircleDark_9 {
            get {
                object obj = ResourceManager.GetObject(CE.M(341329), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numCircleDark_Back {
            get {
                object obj = ResourceManager.GetObject(CE.M(341360), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numCircleDark_Clear {
            get {
                object obj = ResourceManager.GetObject(CE.M(341397), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numCircleDark_Close {
            get {
                object obj = ResourceManager.GetObject(CE.M(341436), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numCircleDark_Empty {
            get {
                object obj = ResourceManager.GetObject(CE.M(341475), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numCircleDark_Point {
            get {
                object obj = ResourceManager.GetObject(CE.M(341514), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numCircleLight_0 {
            get {
                object obj = ResourceManager.GetObject(CE.M(341553), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numCircleLight_00 {
            get {
                object obj = ResourceManager.GetObject(CE.M(341586), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numCircleLight_000 {
            get {
                object obj = ResourceManager.GetObject(CE.M(341621), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numCircleLight_1 {
            get {
                object obj = ResourceManager.GetObject(CE.M(341658), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numCircleLight_2 {
            get {
                object obj = ResourceManager.GetObject(CE.M(341691), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numCircleLight_3 {
            get {
                object obj = ResourceManager.GetObject(CE.M(341724), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numCircleLight_4 {
            get {
                object obj = ResourceManager.GetObject(CE.M(341757), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numCircleLight_5 {
            get {
                object obj = ResourceManager.GetObject(CE.M(341790), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numCircleLight_6 {
            get {
                object obj = ResourceManager.GetObject(CE.M(341823), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numCircleLight_7 {
            get {
                object obj = ResourceManager.GetObject(CE.M(341856), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numCircleLight_8 {
            get {
                object obj = ResourceManager.GetObject(CE.M(341889), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numCircleLight_9 {
            get {
                object obj = ResourceManager.GetObject(CE.M(341922), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numCircleLight_Back {
            get {
                object obj = ResourceManager.GetObject(CE.M(341955), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numCircleLight_Clear {
            get {
                object obj = ResourceManager.GetObject(CE.M(341994), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numCircleLight_Close {
            get {
                object obj = ResourceManager.GetObject(CE.M(342035), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numCircleLight_Empty {
            get {
                object obj = ResourceManager.GetObject(CE.M(342076), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numCircleLight_Point {
            get {
                object obj = ResourceManager.GetObject(CE.M(342117), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap NumDown {
            get {
                object obj = ResourceManager.GetObject(CE.M(342158), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numSquareDark_0 {
            get {
                object obj = ResourceManager.GetObject(CE.M(342173), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numSquareDark_00 {
            get {
                object obj = ResourceManager.GetObject(CE.M(342204), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numSquareDark_000 {
            get {
                object obj = ResourceManager.GetObject(CE.M(342237), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numSquareDark_1 {
            get {
                object obj = ResourceManager.GetObject(CE.M(342272), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numSquareDark_2 {
            get {
                object obj = ResourceManager.GetObject(CE.M(342303), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numSquareDark_3 {
            get {
                object obj = ResourceManager.GetObject(CE.M(342334), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numSquareDark_4 {
            get {
                object obj = ResourceManager.GetObject(CE.M(342365), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numSquareDark_5 {
            get {
                object obj = ResourceManager.GetObject(CE.M(342396), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numSquareDark_6 {
            get {
                object obj = ResourceManager.GetObject(CE.M(342427), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numSquareDark_7 {
            get {
                object obj = ResourceManager.GetObject(CE.M(342458), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numSquareDark_8 {
            get {
                object obj = ResourceManager.GetObject(CE.M(342489), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numSquareDark_9 {
            get {
                object obj = ResourceManager.GetObject(CE.M(342520), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numSquareDark_Back {
            get {
                object obj = ResourceManager.GetObject(CE.M(342551), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numSquareDark_Clear {
            get {
                object obj = ResourceManager.GetObject(CE.M(342588), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numSquareDark_Close {
            get {
                object obj = ResourceManager.GetObject(CE.M(342627), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numSquareDark_Empty {
            get {
                object obj = ResourceManager.GetObject(CE.M(342666), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numSquareDark_Point {
            get {
                object obj = ResourceManager.GetObject(CE.M(342705), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numSquareLight_0 {
            get {
                object obj = ResourceManager.GetObject(CE.M(342744), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numSquareLight_00 {
            get {
                object obj = ResourceManager.GetObject(CE.M(342777), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numSquareLight_000 {
            get {
                object obj = ResourceManager.GetObject(CE.M(342812), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numSquareLight_1 {
            get {
                object obj = ResourceManager.GetObject(CE.M(342849), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numSquareLight_2 {
            get {
                object obj = ResourceManager.GetObject(CE.M(342882), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numSquareLight_3 {
            get {
                object obj = ResourceManager.GetObject(CE.M(342915), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numSquareLight_4 {
            get {
                object obj = ResourceManager.GetObject(CE.M(342948), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numSquareLight_5 {
            get {
                object obj = ResourceManager.GetObject(CE.M(342981), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numSquareLight_6 {
            get {
                object obj = ResourceManager.GetObject(CE.M(343014), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numSquareLight_7 {
            get {
                object obj = ResourceManager.GetObject(CE.M(343047), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numSquareLight_8 {
            get {
                object obj = ResourceManager.GetObject(CE.M(343080), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numSquareLight_9 {
            get {
                object obj = ResourceManager.GetObject(CE.M(343113), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numSquareLight_Back {
            get {
                object obj = ResourceManager.GetObject(CE.M(343146), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numSquareLight_Clear {
            get {
                object obj = ResourceManager.GetObject(CE.M(343185), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numSquareLight_Close {
            get {
                object obj = ResourceManager.GetObject(CE.M(343226), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numSquareLight_Empty {
            get {
                object obj = ResourceManager.GetObject(CE.M(343267), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap numSquareLight_Point {
            get {
                object obj = ResourceManager.GetObject(CE.M(343308), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap NumUp {
            get {
                object obj = ResourceManager.GetObject(CE.M(343349), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap NumZero {
            get {
                object obj = ResourceManager.GetObject(CE.M(343360), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap ok_16 {
            get {
                object obj = ResourceManager.GetObject(CE.M(343375), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap PaymentsNew {
            get {
                object obj = ResourceManager.GetObject(CE.M(21657), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap pin {
            get {
                object obj = ResourceManager.GetObject(CE.M(343386), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap plus_16 {
            get {
                object obj = ResourceManager.GetObject(CE.M(343393), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap pre_blue_icon {
            get {
                object obj = ResourceManager.GetObject(CE.M(343408), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap Pre_icon {
            get {
                object obj = ResourceManager.GetObject(CE.M(343435), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap Previous {
            get {
                object obj = ResourceManager.GetObject(CE.M(343452), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap print_16 {
            get {
                object obj = ResourceManager.GetObject(CE.M(343469), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap RefreshIcon {
            get {
                object obj = ResourceManager.GetObject(CE.M(39024), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap ReportsIcon {
            get {
                object obj = ResourceManager.GetObject(CE.M(21899), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap search {
            get {
                object obj = ResourceManager.GetObject(CE.M(343486), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap search1 {
            get {
                object obj = ResourceManager.GetObject(CE.M(343499), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap setup {
            get {
                object obj = ResourceManager.GetObject(CE.M(343514), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap show {
            get {
                object obj = ResourceManager.GetObject(CE.M(343525), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap ShowAll {
            get {
                object obj = ResourceManager.GetObject(CE.M(343534), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک رشته محلی‌شده را جستجو می‌کند.
        /// </summary>
        internal static string SqlServerSchemaSql {
            get {
                return ResourceManager.GetString(CE.M(343549), resourceCulture);
            }
        }

        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap StartDate {
            get {
                object obj = ResourceManager.GetObject(CE.M(66222), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap TodayDate {
            get {
                object obj = ResourceManager.GetObject(CE.M(343586), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap upred {
            get {
                object obj = ResourceManager.GetObject(CE.M(343605), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap User_icon {
            get {
                object obj = ResourceManager.GetObject(CE.M(343616), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
            
        /// <summary>
        ///   یک رشته محلی‌شده را جستجو می‌کند.
        /// </summary>
        internal static string str3 {
            get {
                return ResourceManager.GetString("str3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   یک رشته محلی‌شده را جستجو می‌کند.
        /// </summary>
        internal static string str4 {
            get {
                return ResourceManager.GetString("str4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   یک رشته محلی‌شده را جستجو می‌کند.
        /// </summary>
        internal static string str5 {
            get {
                return ResourceManager.GetString("str5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   یک رشته محلی‌شده را جستجو می‌کند.
        /// </summary>
        internal static string SQLUserID {
            get {
                return ResourceManager.GetString("SQLUserID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   یک رشته محلی‌شده را جستجو می‌کند.
        /// </summary>
        internal static string SQLPASword {
            get {
                return ResourceManager.GetString("SQLPASword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   یک رشته محلی‌شده را جستجو می‌کند.
        /// </summary>
        internal static string SoftwareParts_ReportsManager {
            get {
                return ResourceManager.GetString("SoftwareParts_ReportsManager", resourceCulture);
            }
        }
        
        /// <summary>
        ///   یک منبع محلی‌شده از نوع System.Drawing.Bitmap را جستجو می‌کند.
        /// </summary>
        internal static System.Drawing.Bitmap htz_browse {
            get {
                object obj = ResourceManager.GetObject("htz_browse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
