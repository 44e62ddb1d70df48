using System;
using System.Linq;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace App.Tests
{
    public class MessageDialogsTests
    {
        private string caption, labels, message;
        private Size size, minimum;

        // Shows the dialog; once it is up, records what it shows and lets `act` look at it and press one of its visible buttons (left to right).
        private DialogResult ShowAndAct(Func<DialogResult> show, Action<Form, Button[]> act)
        {
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += (sender, e) =>
                {
                    Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().Name == "MessageForm" && f.Visible);
                    if (form == null)
                    {
                        return;
                    }
                    timer.Stop();
                    Button[] buttons = form.Controls.OfType<Button>().Where(b => b.Visible).OrderBy(b => b.Left).ToArray();
                    caption = form.Text;
                    labels = string.Join("|", buttons.Select(b => b.Text));
                    message = TextBoxOf(form).Text;
                    size = form.Size;
                    minimum = form.MinimumSize;
                    act(form, buttons);
                };
                timer.Start();
                return show();
            }
        }

        private static RichTextBox TextBoxOf(Form form) => form.Controls.OfType<Panel>().Single().Controls.OfType<RichTextBox>().Single();

        [Theory]
        [InlineData(MessageBoxButtons.OK, "OK", 0, DialogResult.OK)]
        [InlineData(MessageBoxButtons.OKCancel, "OK|Cancel", 1, DialogResult.Cancel)]
        [InlineData(MessageBoxButtons.YesNo, "&Yes|&No", 1, DialogResult.No)]
        [InlineData(MessageBoxButtons.YesNoCancel, "&Yes|&No|Cancel", 0, DialogResult.Yes)]
        [InlineData(MessageBoxButtons.AbortRetryIgnore, "&Abort|&Retry|&Ignore", 2, DialogResult.Ignore)]
        [InlineData(MessageBoxButtons.RetryCancel, "&Retry|Cancel", 0, DialogResult.Retry)]
        public void EachButtonSetShowsItsButtonsAndReturnsThePressedOne(MessageBoxButtons set, string expectedLabels, int press, DialogResult expected)
        {
            DialogResult result = ShowAndAct(() => MessageDialogs.Show("Patch the hosts now?", "BatchPatch", set, MessageBoxIcon.Question),
                (form, visible) => visible[press].PerformClick());

            Assert.Equal(expected, result);
            Assert.Equal(expectedLabels, labels);
            Assert.Equal("BatchPatch", caption);
            Assert.Equal("Patch the hosts now?", message);
        }

        [Fact]
        public void EmptyOrMissingMessageStillShowsWithOkAndNoCaption()
        {
            foreach (string text in new[] { "", null })
            {
                Assert.Equal(DialogResult.OK, ShowAndAct(() => MessageDialogs.Show(text), (form, visible) => visible.Single().PerformClick()));
                Assert.Equal("OK", labels);
                Assert.Equal("", caption);
                Assert.Equal("", message);
                Assert.True(size.Width >= minimum.Width && size.Height >= minimum.Height);
            }
        }

        [Theory]
        [InlineData(MessageBoxButtons.YesNoCancel, MessageBoxDefaultButton.Button2, "&No")]
        [InlineData(MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button3, "&No")]
        public void DefaultButtonHasFocusAndIsClampedToTheButtonsShown(MessageBoxButtons set, MessageBoxDefaultButton defaultButton, string focused)
        {
            string actual = null;
            ShowAndAct(() => MessageDialogs.Show(null, "Reboot?", "Hosts", set, MessageBoxIcon.None, defaultButton), (form, visible) =>
            {
                actual = visible.SingleOrDefault(b => b.Focused)?.Text;
                visible.Last().PerformClick();
            });

            Assert.Equal(focused, actual);
        }

        [Theory]
        [InlineData(1)]
        [InlineData(30)]
        [InlineData(80)]
        public void TheDialogGrowsUntilTheWholeMessageIsInViewThenScrollsAtItsMaximum(int count)
        {
            string text = string.Join("\n", Enumerable.Range(1, count).Select(n => "The trial of this unregistered copy ended on 2027-1-6-12-57. BatchPatch will close."));
            int lines = 0;
            bool inView = false;
            ShowAndAct(() => MessageDialogs.Show(text, "BatchPatch", MessageBoxButtons.OK, MessageBoxIcon.Warning), (form, visible) =>
            {
                RichTextBox box = TextBoxOf(form);
                lines = box.GetLineFromCharIndex(box.TextLength) + 1;
                inView = box.GetPositionFromCharIndex(box.TextLength).Y + box.Font.Height <= box.ClientSize.Height;
                visible[0].PerformClick();
            });
            Assert.Equal(count, lines);
            Assert.Equal(count < 80, inView);
            Assert.Equal(count == 80, size.Height == Convert.ToInt32(SystemInformation.WorkingArea.Height * MessageDialogs.DefaultHeight));
        }

        [Fact]
        public void CtrlCCopiesCaptionMessageAndButtonsWithoutAccelerators()
        {
            string copied = null;
            ShowAndAct(() => MessageDialogs.Show("line 1\nline 2", "Copy me", MessageBoxButtons.YesNoCancel), (form, visible) =>
            {
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { new KeyEventArgs(Keys.Control | Keys.C) });
                copied = Clipboard.GetText();
                visible.Last().PerformClick();
            });

            string rule = "---------------------------\n", nl = Environment.NewLine;
            Assert.Equal(rule + "Copy me" + nl + rule + "line 1\nline 2" + nl + rule + "Yes   No   Cancel   " + nl + rule, copied);
        }

        [Fact]
        public void IconIsShownOrTheTextTakesItsPlaceAndALongLineWidensUpToTheMaximum()
        {
            bool iconShown = false;
            int textLeftWithIcon = 0, textLeftWithout = 0, iconWidth = 0;
            ShowAndAct(() => MessageDialogs.Show("short", "c", MessageBoxButtons.OK, MessageBoxIcon.Warning), (form, visible) =>
            {
                PictureBox icon = form.Controls.OfType<Panel>().Single().Controls.OfType<PictureBox>().Single();
                iconShown = icon.Visible && icon.Image != null;
                iconWidth = icon.Width;
                textLeftWithIcon = TextBoxOf(form).Left;
                visible[0].PerformClick();
            });
            Assert.True(iconShown);

            ShowAndAct(() => MessageDialogs.Show(new string('x', 2000), "c", MessageBoxButtons.OK, MessageBoxIcon.None), (form, visible) =>
            {
                iconShown = form.Controls.OfType<Panel>().Single().Controls.OfType<PictureBox>().Single().Visible;
                textLeftWithout = TextBoxOf(form).Left;
                visible[0].PerformClick();
            });
            Assert.False(iconShown);
            Assert.Equal(textLeftWithIcon - iconWidth, textLeftWithout);
            Assert.Equal(Convert.ToInt32(SystemInformation.WorkingArea.Width * MessageDialogs.DefaultWidth), size.Width);
        }
    }
}
