#pragma warning disable 1591

namespace XConsoleControl {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder.
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal partial class Bitmaps {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        ///   The ResourceManager instance cached by this class.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("XConsoleControl.Bitmaps", typeof(Bitmaps).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource001 {
            get {
                object obj = ResourceManager.GetObject("i16_calendar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource002 {
            get {
                object obj = ResourceManager.GetObject("i16_generic_document", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource003 {
            get {
                object obj = ResourceManager.GetObject("i16_home", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource004 {
            get {
                object obj = ResourceManager.GetObject("i16_letter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource005 {
            get {
                object obj = ResourceManager.GetObject("i8_about", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource006 {
            get {
                object obj = ResourceManager.GetObject("i8_action", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource007 {
            get {
                object obj = ResourceManager.GetObject("i8_after", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource008 {
            get {
                object obj = ResourceManager.GetObject("i8_agenda", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource009 {
            get {
                object obj = ResourceManager.GetObject("i8_anchor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource010 {
            get {
                object obj = ResourceManager.GetObject("i8_anonymous", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource011 {
            get {
                object obj = ResourceManager.GetObject("i8_apply", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource012 {
            get {
                object obj = ResourceManager.GetObject("i8_arrow_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource013 {
            get {
                object obj = ResourceManager.GetObject("i8_attention", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource014 {
            get {
                object obj = ResourceManager.GetObject("i8_attention_q", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource015 {
            get {
                object obj = ResourceManager.GetObject("i8_attribute", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource016 {
            get {
                object obj = ResourceManager.GetObject("i8_attribute_blue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource017 {
            get {
                object obj = ResourceManager.GetObject("i8_audio", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource018 {
            get {
                object obj = ResourceManager.GetObject("i8_bed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource019 {
            get {
                object obj = ResourceManager.GetObject("i8_book_contact", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource020 {
            get {
                object obj = ResourceManager.GetObject("i8_bookmark", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource021 {
            get {
                object obj = ResourceManager.GetObject("i8_box", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource022 {
            get {
                object obj = ResourceManager.GetObject("i8_brown_id_card", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource023 {
            get {
                object obj = ResourceManager.GetObject("i8_brush", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource024 {
            get {
                object obj = ResourceManager.GetObject("i8_bug", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource025 {
            get {
                object obj = ResourceManager.GetObject("i8_bullseye", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource026 {
            get {
                object obj = ResourceManager.GetObject("i8_busy_phone", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource027 {
            get {
                object obj = ResourceManager.GetObject("i8_cancel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource028 {
            get {
                object obj = ResourceManager.GetObject("i8_cd", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource029 {
            get {
                object obj = ResourceManager.GetObject("i8_chart", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource030 {
            get {
                object obj = ResourceManager.GetObject("i8_chat", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource031 {
            get {
                object obj = ResourceManager.GetObject("i8_clip", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource032 {
            get {
                object obj = ResourceManager.GetObject("i8_clock_and_calendar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource033 {
            get {
                object obj = ResourceManager.GetObject("i8_clock_it", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource034 {
            get {
                object obj = ResourceManager.GetObject("i8_clock_timer", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource035 {
            get {
                object obj = ResourceManager.GetObject("i8_collection", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource036 {
            get {
                object obj = ResourceManager.GetObject("i8_color", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource037 {
            get {
                object obj = ResourceManager.GetObject("i8_colors", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource038 {
            get {
                object obj = ResourceManager.GetObject("i8_communication", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource039 {
            get {
                object obj = ResourceManager.GetObject("i8_contact", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource040 {
            get {
                object obj = ResourceManager.GetObject("i8_contact_blue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource041 {
            get {
                object obj = ResourceManager.GetObject("i8_contact_card", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource042 {
            get {
                object obj = ResourceManager.GetObject("i8_criterium", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource043 {
            get {
                object obj = ResourceManager.GetObject("i8_desk_phone", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource044 {
            get {
                object obj = ResourceManager.GetObject("i8_desktop", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource045 {
            get {
                object obj = ResourceManager.GetObject("i8_dialogue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource046 {
            get {
                object obj = ResourceManager.GetObject("i8_doc_excel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource047 {
            get {
                object obj = ResourceManager.GetObject("i8_doc_hub", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource048 {
            get {
                object obj = ResourceManager.GetObject("i8_doc_pdf", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource049 {
            get {
                object obj = ResourceManager.GetObject("i8_doc_zip", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource050 {
            get {
                object obj = ResourceManager.GetObject("i8_door", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource051 {
            get {
                object obj = ResourceManager.GetObject("i8_double_bubble", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource052 {
            get {
                object obj = ResourceManager.GetObject("i8_down_thumb_green", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource053 {
            get {
                object obj = ResourceManager.GetObject("i8_down_thumb_red", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource054 {
            get {
                object obj = ResourceManager.GetObject("i8_draft", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource055 {
            get {
                object obj = ResourceManager.GetObject("i8_earth", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource056 {
            get {
                object obj = ResourceManager.GetObject("i8_email", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource057 {
            get {
                object obj = ResourceManager.GetObject("i8_empty", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource058 {
            get {
                object obj = ResourceManager.GetObject("i8_empty_blue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource059 {
            get {
                object obj = ResourceManager.GetObject("i8_empty_red", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource060 {
            get {
                object obj = ResourceManager.GetObject("i8_encrypt", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource061 {
            get {
                object obj = ResourceManager.GetObject("i8_exam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource062 {
            get {
                object obj = ResourceManager.GetObject("i8_excel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource063 {
            get {
                object obj = ResourceManager.GetObject("i8_export", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource064 {
            get {
                object obj = ResourceManager.GetObject("i8_face", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource065 {
            get {
                object obj = ResourceManager.GetObject("i8_face_angry", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource066 {
            get {
                object obj = ResourceManager.GetObject("i8_face_happy", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource067 {
            get {
                object obj = ResourceManager.GetObject("i8_face_sad", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource068 {
            get {
                object obj = ResourceManager.GetObject("i8_face_silly", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource069 {
            get {
                object obj = ResourceManager.GetObject("i8_fax", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource070 {
            get {
                object obj = ResourceManager.GetObject("i8_filter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource071 {
            get {
                object obj = ResourceManager.GetObject("i8_flag", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource072 {
            get {
                object obj = ResourceManager.GetObject("i8_font", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource073 {
            get {
                object obj = ResourceManager.GetObject("i8_forbidden", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource074 {
            get {
                object obj = ResourceManager.GetObject("i8_fresh", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource075 {
            get {
                object obj = ResourceManager.GetObject("i8_friend", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource076 {
            get {
                object obj = ResourceManager.GetObject("i8_funnel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource077 {
            get {
                object obj = ResourceManager.GetObject("i8_generic_document", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource078 {
            get {
                object obj = ResourceManager.GetObject("i8_globe", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource079 {
            get {
                object obj = ResourceManager.GetObject("i8_green_black_book", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource080 {
            get {
                object obj = ResourceManager.GetObject("i8_group", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource081 {
            get {
                object obj = ResourceManager.GetObject("i8_group_off", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource082 {
            get {
                object obj = ResourceManager.GetObject("i8_group_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource083 {
            get {
                object obj = ResourceManager.GetObject("i8_handshake", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource084 {
            get {
                object obj = ResourceManager.GetObject("i8_heart", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource085 {
            get {
                object obj = ResourceManager.GetObject("i8_help", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap BitmapResource086 {
            get {
                object obj = ResourceManager.GetObject("i8_host_settings", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource087 {
            get {
                object obj = ResourceManager.GetObject("i8_house", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource088 {
            get {
                object obj = ResourceManager.GetObject("i8_identity", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource089 {
            get {
                object obj = ResourceManager.GetObject("i8_image", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource090 {
            get {
                object obj = ResourceManager.GetObject("i8_import", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource091 {
            get {
                object obj = ResourceManager.GetObject("i8_information", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource092 {
            get {
                object obj = ResourceManager.GetObject("i8_keyboard", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource093 {
            get {
                object obj = ResourceManager.GetObject("i8_label", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource094 {
            get {
                object obj = ResourceManager.GetObject("i8_lastip", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource095 {
            get {
                object obj = ResourceManager.GetObject("i8_list", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource096 {
            get {
                object obj = ResourceManager.GetObject("i8_magnifier", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource097 {
            get {
                object obj = ResourceManager.GetObject("i8_manager", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource098 {
            get {
                object obj = ResourceManager.GetObject("i8_map", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource099 {
            get {
                object obj = ResourceManager.GetObject("i8_mule", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource100 {
            get {
                object obj = ResourceManager.GetObject("i8_napkin", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource101 {
            get {
                object obj = ResourceManager.GetObject("i8_net_access", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource102 {
            get {
                object obj = ResourceManager.GetObject("i8_net_computer", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource103 {
            get {
                object obj = ResourceManager.GetObject("i8_net_reseau_inviter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource104 {
            get {
                object obj = ResourceManager.GetObject("i8_network", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource105 {
            get {
                object obj = ResourceManager.GetObject("i8_outbox", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource106 {
            get {
                object obj = ResourceManager.GetObject("i8_package", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource107 {
            get {
                object obj = ResourceManager.GetObject("i8_package_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource108 {
            get {
                object obj = ResourceManager.GetObject("i8_package_zip", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource109 {
            get {
                object obj = ResourceManager.GetObject("i8_page_white", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource110 {
            get {
                object obj = ResourceManager.GetObject("i8_page_white_add", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource111 {
            get {
                object obj = ResourceManager.GetObject("i8_page_white_cancel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource112 {
            get {
                object obj = ResourceManager.GetObject("i8_page_white_edit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource113 {
            get {
                object obj = ResourceManager.GetObject("i8_page_white_copy", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource114 {
            get {
                object obj = ResourceManager.GetObject("i8_page_white_medal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource115 {
            get {
                object obj = ResourceManager.GetObject("i8_page_white_star", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource116 {
            get {
                object obj = ResourceManager.GetObject("i8_page_white_tick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource117 {
            get {
                object obj = ResourceManager.GetObject("i8_page_white_wrench", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource118 {
            get {
                object obj = ResourceManager.GetObject("i8_pencil", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource119 {
            get {
                object obj = ResourceManager.GetObject("i8_penguin", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource120 {
            get {
                object obj = ResourceManager.GetObject("i8_phone", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource121 {
            get {
                object obj = ResourceManager.GetObject("i8_picture", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource122 {
            get {
                object obj = ResourceManager.GetObject("i8_play", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource123 {
            get {
                object obj = ResourceManager.GetObject("i8_plugin", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource124 {
            get {
                object obj = ResourceManager.GetObject("i8_pointer_search", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource125 {
            get {
                object obj = ResourceManager.GetObject("i8_printer", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource126 {
            get {
                object obj = ResourceManager.GetObject("i8_radioactivity", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource127 {
            get {
                object obj = ResourceManager.GetObject("i8_recycle_bin", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource128 {
            get {
                object obj = ResourceManager.GetObject("i8_rental", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource129 {
            get {
                object obj = ResourceManager.GetObject("i8_rizz", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource130 {
            get {
                object obj = ResourceManager.GetObject("i8_run", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource131 {
            get {
                object obj = ResourceManager.GetObject("i8_safe_internet", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource132 {
            get {
                object obj = ResourceManager.GetObject("i8_satellite", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource133 {
            get {
                object obj = ResourceManager.GetObject("i8_scales", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource134 {
            get {
                object obj = ResourceManager.GetObject("i8_search", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource135 {
            get {
                object obj = ResourceManager.GetObject("i8_security_vulnerability", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource136 {
            get {
                object obj = ResourceManager.GetObject("i8_server", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource137 {
            get {
                object obj = ResourceManager.GetObject("i8_service_support", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource138 {
            get {
                object obj = ResourceManager.GetObject("i8_service_task", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource139 {
            get {
                object obj = ResourceManager.GetObject("i8_session", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource140 {
            get {
                object obj = ResourceManager.GetObject("i8_settings", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource141 {
            get {
                object obj = ResourceManager.GetObject("i8_show_label_off", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource142 {
            get {
                object obj = ResourceManager.GetObject("i8_show_label_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource143 {
            get {
                object obj = ResourceManager.GetObject("i8_speech_balloon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource144 {
            get {
                object obj = ResourceManager.GetObject("i8_spreadsheet", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource145 {
            get {
                object obj = ResourceManager.GetObject("i8_square", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource146 {
            get {
                object obj = ResourceManager.GetObject("i8_star", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource147 {
            get {
                object obj = ResourceManager.GetObject("i8_studybook", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource148 {
            get {
                object obj = ResourceManager.GetObject("i8_studysheet", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource149 {
            get {
                object obj = ResourceManager.GetObject("i8_tag", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource150 {
            get {
                object obj = ResourceManager.GetObject("i8_template", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource151 {
            get {
                object obj = ResourceManager.GetObject("i8_text", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource152 {
            get {
                object obj = ResourceManager.GetObject("i8_tool", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource153 {
            get {
                object obj = ResourceManager.GetObject("i8_tool_blue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource154 {
            get {
                object obj = ResourceManager.GetObject("i8_tool_red", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource155 {
            get {
                object obj = ResourceManager.GetObject("i8_town", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource156 {
            get {
                object obj = ResourceManager.GetObject("i8_trash", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource157 {
            get {
                object obj = ResourceManager.GetObject("i8_triangle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource158 {
            get {
                object obj = ResourceManager.GetObject("i8_underline", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource159 {
            get {
                object obj = ResourceManager.GetObject("i8_up_thumb_blue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource160 {
            get {
                object obj = ResourceManager.GetObject("i8_up_thumb_green", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource161 {
            get {
                object obj = ResourceManager.GetObject("i8_up_thumb_red", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource162 {
            get {
                object obj = ResourceManager.GetObject("i8_users", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource163 {
            get {
                object obj = ResourceManager.GetObject("i8_users_detail", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource164 {
            get {
                object obj = ResourceManager.GetObject("i8_validate", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource165 {
            get {
                object obj = ResourceManager.GetObject("i8_visit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource166 {
            get {
                object obj = ResourceManager.GetObject("i8_visit_do", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource167 {
            get {
                object obj = ResourceManager.GetObject("i8_vista", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource168 {
            get {
                object obj = ResourceManager.GetObject("i8_voucher", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource169 {
            get {
                object obj = ResourceManager.GetObject("i8_weather", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource170 {
            get {
                object obj = ResourceManager.GetObject("i8_window", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource171 {
            get {
                object obj = ResourceManager.GetObject("i8_wood_hanger", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource172 {
            get {
                object obj = ResourceManager.GetObject("i8_wood_hanger_important", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource173 {
            get {
                object obj = ResourceManager.GetObject("i8_wood_hanger_question", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource174 {
            get {
                object obj = ResourceManager.GetObject("i8_word", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource175 {
            get {
                object obj = ResourceManager.GetObject("i8_world_users_map", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource176 {
            get {
                object obj = ResourceManager.GetObject("i8_zip", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource177 {
            get {
                object obj = ResourceManager.GetObject("BitmapResource177", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource178 {
            get {
                object obj = ResourceManager.GetObject("BitmapResource178", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource179 {
            get {
                object obj = ResourceManager.GetObject("BitmapResource179", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource180 {
            get {
                object obj = ResourceManager.GetObject("BitmapResource180", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource181 {
            get {
                object obj = ResourceManager.GetObject("BitmapResource181", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource182 {
            get {
                object obj = ResourceManager.GetObject("BitmapResource182", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource183 {
            get {
                object obj = ResourceManager.GetObject("BitmapResource183", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource184 {
            get {
                object obj = ResourceManager.GetObject("BitmapResource184", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource185 {
            get {
                object obj = ResourceManager.GetObject("BitmapResource185", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource186 {
            get {
                object obj = ResourceManager.GetObject("BitmapResource186", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource187 {
            get {
                object obj = ResourceManager.GetObject("BitmapResource187", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource188 {
            get {
                object obj = ResourceManager.GetObject("BitmapResource188", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource189 {
            get {
                object obj = ResourceManager.GetObject("BitmapResource189", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource190 {
            get {
                object obj = ResourceManager.GetObject("BitmapResource190", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource191 {
            get {
                object obj = ResourceManager.GetObject("BitmapResource191", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource192 {
            get {
                object obj = ResourceManager.GetObject("BitmapResource192", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource193 {
            get {
                object obj = ResourceManager.GetObject("BitmapResource193", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource194 {
            get {
                object obj = ResourceManager.GetObject("BitmapResource194", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource195 {
            get {
                object obj = ResourceManager.GetObject("BitmapResource195", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BitmapResource196 {
            get {
                object obj = ResourceManager.GetObject("BitmapResource196", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
#pragma warning restore 1591
