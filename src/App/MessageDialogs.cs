/*
 * Provides a MessageBox-style API. The public Show overloads fill in any missing owner, caption,
 * buttons, icon or default button and forward to the nested MessageForm.Show, which hands the call
 * to ShowProxy. MessageForm is a Form whose layout, text, icon, buttons and event handling are
 * each passed to the Invoke method of a singleton proxy. Its static constructor fills four label
 * tables from configuration lookups and resource strings. The shared DefaultWidth, DefaultHeight
 * and DefaultFont fields are set once at type initialization; ScaleHeight uses DefaultHeight.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace App {
    public sealed partial class MessageDialogs {
        /// <summary>
        /// Both sizes are read from ConfigLookup once, when the class is initialized. They are
        /// public and writable, so a later assignment changes every later use, such as ScaleHeight.
        /// </summary>
        public static double DefaultWidth = ConfigLookup.GetDouble(92628);
        public static double DefaultHeight = ConfigLookup.GetDouble(92636);
        /// <summary>
        /// The system font that standard Windows message boxes use.
        /// </summary>
        public static Font DefaultFont = SystemFonts.MessageBoxFont;

        /// <summary>
        /// Fewest arguments: no owner, empty caption, an OK button only, no icon, and the first
        /// button as default.
        /// </summary>
        public static DialogResult Show(string message) {
            return MessageForm.Show(null, Convert.ToString(message), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Same defaults as the one-argument form, but the dialog is tied to the given owner
        /// window.
        /// </summary>
        public static DialogResult Show(IWin32Window owner , string message) {
            return MessageForm.Show(owner, Convert.ToString(message), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// The caller supplies the caption; the other defaults are unchanged.
        /// </summary>
        public static DialogResult Show(string message, string caption) {
            return MessageForm.Show(null, message, caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(IWin32Window owner, string message, string caption) {
            return MessageForm.Show(owner, message, caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// From here on the caller chooses the buttons; the icon stays None unless it is supplied
        /// too.
        /// </summary>
        public static DialogResult Show(string message, string caption, MessageBoxButtons buttons) {
            return MessageForm.Show(null, message, caption, buttons, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(IWin32Window owner, string message, string caption, MessageBoxButtons buttons) {
            return MessageForm.Show(owner, message, caption, buttons, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) {
            return MessageForm.Show(null, message, caption, buttons, icon, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(IWin32Window owner, string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) {
            return MessageForm.Show(owner, message, caption, buttons, icon, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Every value is supplied except the owner, which is passed as null.
        /// </summary>
        public static DialogResult Show(string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) {
            return MessageForm.Show(null, message, caption, buttons, icon, defaultButton);
        }

        /// <summary>
        /// The fullest overload; every facade overload reaches the same MessageForm.Show call.
        /// </summary>
        public static DialogResult Show(IWin32Window owner, string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) {
            return MessageForm.Show(owner, message, caption, buttons, icon, defaultButton 
                );
        }

        private sealed partial class MessageForm  : Form {
            private System.ComponentModel.IContainer components ;
            private Button okButton ;
            private BindingSource bindingSource ;
            private RichTextBox messageTextBox ;
            private Panel messagePanel ;
            private PictureBox iconPictureBox ;
            private Button cancelButton ;
            private Button showButton ;
            private static readonly string primaryResultText ;
            private static readonly string secondaryResultText ;
            private static readonly string[] firstLabels ;
            private static readonly string[] secondLabels ;
            private static readonly string[] thirdLabels ;
            private static readonly string[] fourthLabels ;
            /// <summary>
            /// Starts at Button1, the same default the facade overloads pass.
            /// </summary>
            private MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1 ;
            private int buttonCount ;
            private ButtonSet buttonSet ;
            private string resultText ;
            private string resultLength ;

            /// <summary>
            /// Seven roles numbered 0 to 6. GetRoleText takes one of these roles.
            /// </summary>
            private enum ButtonRole {
                First = 0,
                Second = 1,
                Third = 2,
                Fourth = 3,
                Fifth = 4,
                Sixth = 5,
                Seventh = 6,
            }

            /// <summary>
            /// Member names are compared with the current UI culture's two-letter language name in
            /// the constructor.
            /// </summary>
            private enum ButtonSet {
                None = 0,
                Primary = 1,
                Secondary = 2,
                Help = 3,
            }

            private MessageForm() {
                this.InitializeComponent() ;
                // The return value is ignored. When the name matches no member, TryParse sets
                // buttonSet to its default, None (0).
                Enum.TryParse<ButtonSet>(System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName , out buttonSet
                    );
                // A nonzero config value turns on KeyPreview, so Form_KeyDown sees keys before the
                // focused child control does.
                this.KeyPreview = ConfigLookup.GetInt32(163688) != 0;
                this.KeyDown += new KeyEventHandler(Form_KeyDown);
            }

            /// <summary>
            /// Runs once, before MessageForm is first used. Each table takes a size id, seven slot
            /// ids and seven text ids, paired by position.
            /// </summary>
            static MessageForm() {
                primaryResultText = ResourceIds.GetString(824720);
                secondaryResultText = ResourceIds.GetString(824777);
                firstLabels = BuildLabels(163692,
                    new[] { 163696, 163700, 163704, 163708, 163712, 163716, 163720 },
                    new[] { 33288, 21264, 824784, 824793, 824800, 824813, 824826 });
                secondLabels = BuildLabels(163724,
                    new[] { 163728, 163732, 163736, 163740, 163744, 163748, 163752 },
                    new[] { 33288, 824841, 824860, 824867, 824878, 824899, 824924 });
                thirdLabels = BuildLabels(163756,
                    new[] { 163760, 163764, 163768, 163772, 163776, 163780, 163784 },
                    new[] { 824947, 824962, 824979, 824793, 824986, 825003, 825026 });
                fourthLabels = BuildLabels(163788,
                    new[] { 163792, 163796, 163800, 163804, 163808, 163812, 163816 },
                    new[] { 33288, 825043, 825058, 824793, 825065, 825088, 825105 });
            }

            /// <summary>
            /// Creates an array whose length comes from config, then writes textIds[i]'s resource
            /// string at the index that config gives for slotIds[i]. If two slots resolve to the
            /// same index, the later write wins. An index out of range throws, which inside the
            /// static constructor becomes a TypeInitializationException. Indices that are never
            /// written keep whatever the factory put there.
            /// </summary>
            private static string[] BuildLabels(int sizeId, int[] slotIds, int[] textIds) {
                string[] labels = StringArrayFactory.CreateStringArray(ConfigLookup.GetInt32(sizeId));
                for (int index = 0; index < slotIds.Length; index++) {
                    labels[ConfigLookup.GetInt32(slotIds[index])] = ResourceIds.GetString(textIds[index]);
                }

                return labels;
            }

            /// <summary>
            /// Only calls the base implementation.
            /// </summary>
            protected override void Dispose(bool disposing) {
                base.Dispose(disposing);
            }

            /// <summary>
            /// Control creation and layout are done by FormLayoutProxy, with this form as its
            /// argument.
            /// </summary>
            private void InitializeComponent() {
                FormLayoutProxy.Instance.Invoke(this);
            }

            private static string[] SplitLines(string text) {
                return SplitLinesProxy.Instance.Invoke(text);
            }

            /// <summary>
            /// The role text comes from RoleTextProxy, which receives both this form and the role.
            /// </summary>
            private string GetRoleText(ButtonRole role) {
                return RoleTextProxy.Instance.Invoke(this, role);
            }

            /// <summary>
            /// Both the getter and the setter go through proxies.
            /// </summary>
            public string CaptionText {
                get {
                    return CaptionGetProxy.Instance.Invoke(this) ;
                }

                set {
                    CaptionSetProxy.Instance.Invoke(this, value) ;
                }

            }

            public string MessageText {
                get {
                    // Reads the rich text box directly, while the setter goes through
                    // MessageTextSetProxy.
                    return this.messageTextBox.Text ;
                }

                set {
                    MessageTextSetProxy.Instance.Invoke(this, value) ;
                }

            }

            /// <summary>
            /// Multiplies by the current DefaultHeight. For example, a value of 2 with
            /// DefaultHeight 1.5 returns 3.0.
            /// </summary>
            private static double ScaleHeight(double value) {
                return ( value * MessageDialogs.DefaultHeight );
            }

            /// <summary>
            /// These static helpers take the target form as an explicit argument and forward it,
            /// with the other arguments, to their proxies.
            /// </summary>
            private static void AttachOwner(MessageForm form, IWin32Window owner) {
                OwnerAttachProxy.Instance.Invoke(form, owner);
            }

            private static void ApplyText(MessageForm form, string message, string caption) {
                TextApplyProxy.Instance.Invoke(form, message, caption);
            }

            private static void ApplyIcon(MessageForm form, MessageBoxIcon icon) {
                IconApplyProxy.Instance.Invoke(form, icon);
            }

            private static void ApplyButtons(MessageForm form, MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton) {
                ButtonsApplyProxy.Instance.Invoke(form, buttons, defaultButton);
            }

            /// <summary>
            /// The event handlers pass this form, the sender and the event arguments to their
            /// proxies.
            /// </summary>
            private void ToggleDetails(object sender, EventArgs e) {
                DetailsToggleProxy.Instance.Invoke(this, sender, e);
            }

            private void MessageTextBox_LinkClicked(object sender, LinkClickedEventArgs e) {
                LinkClickProxy.Instance.Invoke(this, sender, e);
            }

            private void Form_KeyDown(object sender, KeyEventArgs e) {
                KeyDownProxy.Instance.Invoke(this, sender, e);
            }

            /// <summary>
            /// The point where every facade overload arrives; ShowProxy receives all six values.
            /// </summary>
            public static DialogResult Show(IWin32Window owner, string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) {
                return ShowProxy.Instance.Invoke(owner, message, caption, buttons, icon, defaultButton);
            }

        }
    }
}
