/*
 * Wraps the assembly's embedded images in static typed properties, so that controls fetch each
 * bitmap through a checked member name instead of a raw string key. Every image property asks one
 * lazily created ResourceManager for the object stored under a key equal to that property's own
 * name, and casts the result to Bitmap. Each lookup passes the shared Culture value, so one
 * assignment changes which localized image set every later read sees. Calls can come in any order:
 * the first image read creates the manager, and Culture may be set before or after it.
 */
namespace Melralia.BravoVex.Erpu.Resource.ControlLib
{
    /// <summary>
    /// The debugger attribute makes the debugger step over these members, so stepping into an image
    /// read returns straight to the calling control. The class keeps all of its state in static
    /// fields.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class Resources_ControlLib
    {
        /// <summary>
        /// This culture is handed to every GetObject call. While it stays null, ResourceManager
        /// resolves images with the current thread's UI culture. The field is static, so one
        /// assignment affects every control in the process.
        /// </summary>
        private static System.Globalization.CultureInfo resourceCulture;
        /// <summary>
        /// The cached manager stays null until the ResourceManager property first runs. Every image
        /// getter goes through that property and never reads this field directly, so the cache is
        /// always filled before it is used.
        /// </summary>
        private static System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// The constructor is internal and empty. An instance exposes nothing, because every other
        /// member is static.
        /// </summary>
        internal Resources_ControlLib()
        {
        }

        internal static System.Drawing.Bitmap Arrow
        {
            get
            {
                // If the key is missing, GetObject returns null and casting null succeeds, so the
                // property yields a null Bitmap instead of throwing. If the stored object under
                // the key is not a Bitmap, the cast throws InvalidCastException. The same holds
                // for every image property below.
                return (System.Drawing.Bitmap) ResourceManager.GetObject("Arrow", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap bg_infocom
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("bg_infocom", resourceCulture);
            }
        }

        /// <summary>
        /// The box_sch properties form one family named by position: tleft, tleft_ttl, tpatt,
        /// tright, lpatt, rpatt, bleft, bpatt and bright, nine keys in all. Each property reads its
        /// own key, and this class links them only by the shared prefix.
        /// </summary>
        internal static System.Drawing.Bitmap box_sch_bleft
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("box_sch_bleft", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap box_sch_bpatt
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("box_sch_bpatt", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap box_sch_bright
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("box_sch_bright", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap box_sch_lpatt
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("box_sch_lpatt", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap box_sch_rpatt
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("box_sch_rpatt", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap box_sch_tleft
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("box_sch_tleft", resourceCulture);
            }
        }

        /// <summary>
        /// This key is separate from box_sch_tleft. The two are unrelated lookups, so replacing the
        /// image behind one leaves the other unchanged.
        /// </summary>
        internal static System.Drawing.Bitmap box_sch_tleft_ttl
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("box_sch_tleft_ttl", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap box_sch_tpatt
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("box_sch_tpatt", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap box_sch_tright
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("box_sch_tright", resourceCulture);
            }
        }

        /// <summary>
        /// The btn_comm images are split by piece (left, patt, right) and by state (click, disable,
        /// normal, over), which gives twelve keys. Every piece and state is its own key and its own
        /// GetObject call.
        /// </summary>
        internal static System.Drawing.Bitmap btn_comm_left_click
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("btn_comm_left_click", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap btn_comm_left_disable
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("btn_comm_left_disable", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap btn_comm_left_normal
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("btn_comm_left_normal", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap btn_comm_left_over
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("btn_comm_left_over", resourceCulture);
            }
        }

        /// <summary>
        /// The patt images have the same four states as the left and right pieces, so any state
        /// name valid for one piece is valid for all three.
        /// </summary>
        internal static System.Drawing.Bitmap btn_comm_patt_click
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("btn_comm_patt_click", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap btn_comm_patt_disable
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("btn_comm_patt_disable", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap btn_comm_patt_normal
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("btn_comm_patt_normal", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap btn_comm_patt_over
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("btn_comm_patt_over", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap btn_comm_right_click
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("btn_comm_right_click", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap btn_comm_right_disable
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("btn_comm_right_disable", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap btn_comm_right_normal
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("btn_comm_right_normal", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap btn_comm_right_over
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("btn_comm_right_over", resourceCulture);
            }
        }

        /// <summary>
        /// The calendar button uses the same four state names as btn_comm but has only one image
        /// per state.
        /// </summary>
        internal static System.Drawing.Bitmap btn_form_calendar_click
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("btn_form_calendar_click", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap btn_form_calendar_disable
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("btn_form_calendar_disable", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap btn_form_calendar_normal
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("btn_form_calendar_normal", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap btn_form_calendar_over
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("btn_form_calendar_over", resourceCulture);
            }
        }

        /// <summary>
        /// The btn_pop family repeats the left, patt and right split but adds a focus state. That
        /// makes five states per piece and fifteen keys, while btn_comm has no focus image.
        /// </summary>
        internal static System.Drawing.Bitmap btn_pop_left_click
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("btn_pop_left_click", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap btn_pop_left_disable
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("btn_pop_left_disable", resourceCulture);
            }
        }

        /// <summary>
        /// The focus image exists for every btn_pop piece: left here, then patt and right below.
        /// </summary>
        internal static System.Drawing.Bitmap btn_pop_left_focus
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("btn_pop_left_focus", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap btn_pop_left_normal
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("btn_pop_left_normal", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap btn_pop_left_over
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("btn_pop_left_over", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap btn_pop_patt_click
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("btn_pop_patt_click", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap btn_pop_patt_disable
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("btn_pop_patt_disable", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap btn_pop_patt_focus
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("btn_pop_patt_focus", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap btn_pop_patt_normal
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("btn_pop_patt_normal", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap btn_pop_patt_over
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("btn_pop_patt_over", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap btn_pop_right_click
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("btn_pop_right_click", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap btn_pop_right_disable
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("btn_pop_right_disable", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap btn_pop_right_focus
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("btn_pop_right_focus", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap btn_pop_right_normal
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("btn_pop_right_normal", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap btn_pop_right_over
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("btn_pop_right_over", resourceCulture);
            }
        }

        /// <summary>
        /// The calendar images start here: two backgrounds, next and prev images in the same four
        /// states as the buttons, and cal_text_today.
        /// </summary>
        internal static System.Drawing.Bitmap cal_bg_foot
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("cal_bg_foot", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap cal_bg_week
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("cal_bg_week", resourceCulture);
            }
        }

        /// <summary>
        /// The cal_next and cal_prev getters mirror each other key for key, so a state that exists
        /// for one exists for the other.
        /// </summary>
        internal static System.Drawing.Bitmap cal_next_click
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("cal_next_click", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap cal_next_disable
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("cal_next_disable", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap cal_next_normal
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("cal_next_normal", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap cal_next_over
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("cal_next_over", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap cal_prev_click
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("cal_prev_click", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap cal_prev_disable
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("cal_prev_disable", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap cal_prev_normal
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("cal_prev_normal", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap cal_prev_over
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("cal_prev_over", resourceCulture);
            }
        }

        /// <summary>
        /// Although the key ends in text, the value is still read and cast as a Bitmap, like every
        /// other entry.
        /// </summary>
        internal static System.Drawing.Bitmap cal_text_today
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("cal_text_today", resourceCulture);
            }
        }

        /// <summary>
        /// EditorBrowsable Advanced hides this property from default code completion, but it stays
        /// callable.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            get
            {
                // The getter returns the stored override, which is null until something assigns
                // it.
                return resourceCulture;
            }
            set
            {
                // The value is stored with no validation, and assigning null restores lookups with
                // the current UI culture. Example: after a caller sets the culture to fr-FR,
                // reading Arrow checks fr-FR resources first, then fr, then the neutral set
                // embedded in this assembly, and returns the first match.
                resourceCulture = value;
            }
        }

        /// <summary>
        /// This is a single static image under the key HelpButton, returned whole like the other
        /// entries.
        /// </summary>
        internal static System.Drawing.Bitmap HelpButton
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("HelpButton", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Palette
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("Palette", resourceCulture);
            }
        }

        /// <summary>
        /// The eight animation frames are separate properties, progress_1 through progress_8, with
        /// no indexed accessor. A caller stepping by number can call
        /// ResourceManager.GetObject("progress_" + n, Culture). With n = 3 this returns the
        /// progress_3 image, while n = 0 or n = 9 names no key and returns null.
        /// </summary>
        internal static System.Drawing.Bitmap progress_1
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("progress_1", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap progress_2
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("progress_2", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap progress_3
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("progress_3", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap progress_4
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("progress_4", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap progress_5
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("progress_5", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap progress_6
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("progress_6", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap progress_7
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("progress_7", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap progress_8
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("progress_8", resourceCulture);
            }
        }

        /// <summary>
        /// progress_bg is a separate key outside the numbered run, so a loop from 1 to 8 never
        /// reaches it.
        /// </summary>
        internal static System.Drawing.Bitmap progress_bg
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("progress_bg", resourceCulture);
            }
        }

        /// <summary>
        /// This is the single manager shared by all lookups. It is created on the first read and
        /// kept for the life of the process.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // A reference comparison with null means creation happens only while the field is
                // unset. The check and the store are not locked, so two threads arriving together
                // can each build a manager. Each thread then returns whichever manager the field
                // holds when it reaches the return.
                if (object.ReferenceEquals(resourceMan, null))
                {
                    // The base name must match the embedded resource name in this assembly,
                    // including the namespace. If no neutral resource set exists under that name,
                    // the first GetObject call throws MissingManifestResourceException.
                    // Culture-specific sets are searched relative to this same assembly.
                    System.Resources.ResourceManager manager = new System.Resources.ResourceManager("Melralia.BravoVex.Erpu.Resource.ControlLib.Resources_ControlLib", typeof(Melralia.BravoVex.Erpu.Resource.ControlLib.Resources_ControlLib).Assembly);
                    // The manager is built in a local variable and then stored, so the field goes
                    // from null straight to a fully constructed manager.
                    resourceMan = manager;
                }
                // Later calls skip the branch and return the cached instance, so every image
                // getter shares one manager and its loaded resource sets.
                return resourceMan;
            }
        }

        /// <summary>
        /// The sttl properties form one left, patt and right set with no state variants, unlike the
        /// button families.
        /// </summary>
        internal static System.Drawing.Bitmap sttl_left
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("sttl_left", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap sttl_patt
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("sttl_patt", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap sttl_right
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("sttl_right", resourceCulture);
            }
        }

        /// <summary>
        /// This is one bitmap under the key SystemButtons. This class returns it whole and does no
        /// cropping.
        /// </summary>
        internal static System.Drawing.Bitmap SystemButtons
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("SystemButtons", resourceCulture);
            }
        }

        /// <summary>
        /// Like every image property, each access makes its own GetObject call, so a caller that
        /// reads the image repeatedly repeats the lookup each time.
        /// </summary>
        internal static System.Drawing.Bitmap title_icon
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("title_icon", resourceCulture);
            }
        }
    }
}
