using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace App {
    public sealed partial class MessageDialogs {
        private sealed partial class MessageForm {
            private sealed class FormLayoutProxy {
                internal static readonly FormLayoutProxy Instance = new FormLayoutProxy();

                internal void Invoke(MessageForm form) {
                    form.components = new System.ComponentModel.Container();
                    form.bindingSource = new BindingSource(form.components);
                    form.messagePanel = new Panel();
                    form.iconPictureBox = new PictureBox();
                    form.messageTextBox = new RichTextBox();
                    form.okButton = NewButton(11, 2);
                    form.cancelButton = NewButton(92, 3);
                    form.showButton = NewButton(173, 0);
                    form.SuspendLayout();
                    form.iconPictureBox.Location = new Point(15, 19);
                    form.iconPictureBox.Size = new Size(32, 32);
                    form.messageTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                    form.messageTextBox.BackColor = Color.White;
                    form.messageTextBox.BorderStyle = BorderStyle.None;
                    form.messageTextBox.Location = new Point(50, 26);
                    form.messageTextBox.Size = new Size(200, 20);
                    form.messageTextBox.ReadOnly = true;
                    form.messageTextBox.TabStop = false;
                    form.messageTextBox.ScrollBars = RichTextBoxScrollBars.Vertical;
                    form.messageTextBox.LinkClicked += form.MessageTextBox_LinkClicked;
                    form.messagePanel.Anchor = form.messageTextBox.Anchor;
                    form.messagePanel.BackColor = Color.White;
                    form.messagePanel.Location = new Point(-3, -4);
                    form.messagePanel.Size = new Size(268, 59);
                    form.messagePanel.Controls.Add(form.iconPictureBox);
                    form.messagePanel.Controls.Add(form.messageTextBox);
                    form.ClientSize = new Size(260, 102);
                    form.Controls.AddRange(new Control[] { form.showButton, form.cancelButton, form.messagePanel, form.okButton });
                    form.DataBindings.Add(new Binding("Text", form.bindingSource, "CaptionText", true));
                    form.MaximizeBox = false;
                    form.MinimizeBox = false;
                    form.MinimumSize = new Size(276, 140);
                    form.ShowIcon = false;
                    form.SizeGripStyle = SizeGripStyle.Show;
                    form.StartPosition = FormStartPosition.CenterParent;
                    form.Shown += form.ToggleDetails;
                    form.ResumeLayout(false);
                }

                private static Button NewButton(int left, int tabIndex) {
                    return new Button { Anchor = AnchorStyles.Bottom | AnchorStyles.Right, Location = new Point(left, 67), MinimumSize = new Size(0, 24),
                        Size = new Size(75, 24), TabIndex = tabIndex, Visible = false };
                }
            }

            private sealed class RoleTextProxy {
                internal static readonly RoleTextProxy Instance = new RoleTextProxy();

                internal string Invoke(MessageForm form, ButtonRole role) {
                    switch (form.buttonSet) {
                        case ButtonSet.Primary: return secondLabels[(int)role];
                        case ButtonSet.Secondary: return thirdLabels[(int)role];
                        case ButtonSet.Help: return fourthLabels[(int)role];
                        default: return firstLabels[(int)role];
                    }
                }
            }

            private sealed class CaptionGetProxy {
                internal static readonly CaptionGetProxy Instance = new CaptionGetProxy();

                internal string Invoke(MessageForm form) {
                    return form.resultText;
                }
            }

            private sealed class CaptionSetProxy {
                internal static readonly CaptionSetProxy Instance = new CaptionSetProxy();

                internal void Invoke(MessageForm form, string value) {
                    form.resultText = value;
                }
            }

            private sealed class MessageTextSetProxy {
                internal static readonly MessageTextSetProxy Instance = new MessageTextSetProxy();

                internal void Invoke(MessageForm form, string value) {
                    form.messageTextBox.Text = value;
                }
            }

            private sealed class OwnerAttachProxy {
                internal static readonly OwnerAttachProxy Instance = new OwnerAttachProxy();

                internal void Invoke(MessageForm form, IWin32Window owner) {
                    if (owner == null) {
                        Rectangle bounds = Screen.FromPoint(Cursor.Position).Bounds;
                        form.StartPosition = FormStartPosition.Manual;
                        form.Location = new Point(bounds.Left + (bounds.Width - form.Width) / 2, bounds.Top + (bounds.Height - form.Height) / 2);
                    }
                }
            }

            private sealed class TextApplyProxy {
                internal static readonly TextApplyProxy Instance = new TextApplyProxy();

                internal void Invoke(MessageForm form, string message, string caption) {
                    form.CaptionText = caption;
                    form.MessageText = message;
                    form.bindingSource.DataSource = form;
                    form.Font = MessageDialogs.DefaultFont;
                    form.messageTextBox.Font = MessageDialogs.DefaultFont;
                    Rectangle area = SystemInformation.WorkingArea;
                    form.MaximumSize = new Size(Convert.ToInt32(area.Width * MessageDialogs.DefaultWidth), Convert.ToInt32(ScaleHeight(area.Height)));
                    string[] rows = SplitLines(message);
                    if (rows == null) {
                        return;
                    }

                    int textHeight = TextRenderer.MeasureText(message, MessageDialogs.DefaultFont).Height;
                    int textWidth = Math.Max(rows.Max(row => TextRenderer.MeasureText(row, MessageDialogs.DefaultFont).Width) + 15,
                        TextRenderer.MeasureText(caption, SystemFonts.CaptionFont).Width);
                    Size size = new Size(textWidth + form.Width - form.messageTextBox.Width, textHeight + form.Height - form.messageTextBox.Height);
                    form.Size = new Size(Math.Min(Math.Max(size.Width, form.MinimumSize.Width), form.MaximumSize.Width),
                        Math.Min(Math.Max(size.Height, form.MinimumSize.Height), form.MaximumSize.Height));
                    // The text box lays the text out by its own measure (Mono's is wider than TextRenderer's and its line taller):
                    // grow the dialog, up to its maximum size, until no row wraps and the last line is in view.
                    IntPtr handle = form.messageTextBox.Handle; // the box lays its text out once it has its window
                    RichTextBox box = form.messageTextBox;
                    while (form.Width < form.MaximumSize.Width && box.GetLineFromCharIndex(box.TextLength) >= rows.Length) {
                        form.Width += 8;
                    }
                    while (form.Height < form.MaximumSize.Height && box.GetPositionFromCharIndex(box.TextLength).Y + box.Font.Height >= box.ClientSize.Height) {
                        form.Height += 8;
                    }
                }
            }

            private sealed class IconApplyProxy {
                internal static readonly IconApplyProxy Instance = new IconApplyProxy();

                internal void Invoke(MessageForm form, MessageBoxIcon icon) {
                    switch (icon) {
                        case MessageBoxIcon.Information: form.iconPictureBox.Image = SystemIcons.Information.ToBitmap(); break;
                        case MessageBoxIcon.Warning: form.iconPictureBox.Image = SystemIcons.Warning.ToBitmap(); break;
                        case MessageBoxIcon.Error: form.iconPictureBox.Image = SystemIcons.Error.ToBitmap(); break;
                        case MessageBoxIcon.Question: form.iconPictureBox.Image = SystemIcons.Question.ToBitmap(); break;
                        default:
                            form.iconPictureBox.Visible = false;
                            form.messageTextBox.Left -= form.iconPictureBox.Width;
                            form.messageTextBox.Width += form.iconPictureBox.Width;
                            break;
                    }
                }
            }

            private sealed class ButtonsApplyProxy {
                internal static readonly ButtonsApplyProxy Instance = new ButtonsApplyProxy();

                internal void Invoke(MessageForm form, MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton) {
                    Action<Button, ButtonRole, DialogResult> set = (button, role, result) => {
                        button.Visible = true;
                        button.Text = form.GetRoleText(role);
                        button.DialogResult = result;
                        form.buttonCount++;
                    };
                    switch (buttons) {
                        case MessageBoxButtons.AbortRetryIgnore:
                            set(form.okButton, ButtonRole.Fifth, DialogResult.Abort);
                            set(form.cancelButton, ButtonRole.Sixth, DialogResult.Retry);
                            set(form.showButton, ButtonRole.Seventh, DialogResult.Ignore);
                            form.ControlBox = false;
                            break;
                        case MessageBoxButtons.YesNoCancel:
                            set(form.okButton, ButtonRole.Third, DialogResult.Yes);
                            set(form.cancelButton, ButtonRole.Fourth, DialogResult.No);
                            set(form.showButton, ButtonRole.Second, DialogResult.Cancel);
                            form.CancelButton = form.showButton;
                            break;
                        case MessageBoxButtons.YesNo:
                            set(form.cancelButton, ButtonRole.Third, DialogResult.Yes);
                            set(form.showButton, ButtonRole.Fourth, DialogResult.No);
                            form.ControlBox = false;
                            break;
                        case MessageBoxButtons.OKCancel:
                        case MessageBoxButtons.RetryCancel:
                            bool retry = buttons == MessageBoxButtons.RetryCancel;
                            set(form.cancelButton, retry ? ButtonRole.Sixth : ButtonRole.First, retry ? DialogResult.Retry : DialogResult.OK);
                            set(form.showButton, ButtonRole.Second, DialogResult.Cancel);
                            form.CancelButton = form.showButton;
                            break;
                        default:
                            set(form.showButton, ButtonRole.First, DialogResult.OK);
                            form.CancelButton = form.showButton;
                            break;
                    }

                    form.defaultButton = defaultButton;
                }
            }

            private sealed class DetailsToggleProxy {
                internal static readonly DetailsToggleProxy Instance = new DetailsToggleProxy();

                internal void Invoke(MessageForm form, object sender, EventArgs e) {
                    int index = form.defaultButton == MessageBoxDefaultButton.Button3 ? 3 : form.defaultButton == MessageBoxDefaultButton.Button2 ? 2 : 1;
                    Button[] visible = new[] { form.okButton, form.cancelButton, form.showButton }.Skip(3 - form.buttonCount).ToArray();
                    visible[Math.Min(index, form.buttonCount) - 1].Focus();
                }
            }

            private sealed class LinkClickProxy {
                internal static readonly LinkClickProxy Instance = new LinkClickProxy();

                internal void Invoke(MessageForm form, object sender, LinkClickedEventArgs e) {
                    try {
                        Cursor.Current = Cursors.WaitCursor;
                        Process.Start(e.LinkText);
                    } finally {
                        Cursor.Current = Cursors.Default;
                    }
                }
            }

            private sealed class KeyDownProxy {
                internal static readonly KeyDownProxy Instance = new KeyDownProxy();

                internal void Invoke(MessageForm form, object sender, KeyEventArgs e) {
                    if (e.Control && (e.KeyCode == Keys.C || e.KeyCode == Keys.Insert)) {
                        string buttonsLine = string.Concat(new[] { form.okButton, form.cancelButton, form.showButton }
                            .Where(button => button.Visible).Select(button => button.Text + secondaryResultText));
                        Clipboard.SetText(primaryResultText + form.Text + Environment.NewLine + primaryResultText + form.MessageText + Environment.NewLine
                            + primaryResultText + buttonsLine.Replace("&", string.Empty) + Environment.NewLine + primaryResultText);
                    }
                }
            }

            private sealed class ShowProxy {
                internal static readonly ShowProxy Instance = new ShowProxy();

                internal DialogResult Invoke(IWin32Window owner, string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) {
                    using (MessageForm form = new MessageForm()) {
                        form.ShowInTaskbar = false;
                        ApplyButtons(form, buttons, defaultButton);
                        ApplyIcon(form, icon);
                        ApplyText(form, message, caption);
                        AttachOwner(form, owner);
                        return form.ShowDialog(owner);
                    }
                }
            }
        }
    }
}
