/*
 * Drives the main window's language switch, its context menus, cut and paste, and the language
 * pair kept across restarts, through the controls' public fields and PerformClick. Each test gets
 * a fresh window from StartTests.NewMainForm. The clipboard tests use the real system clipboard.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace GoogleTranslator.Tests
{
    public class EditMenuTests
    {
        /// <summary>
        /// OnPopup is protected, so it is called through reflection to raise Popup as if the menu
        /// had opened. This lets the handlers set each item's Enabled state without showing the
        /// menu.
        /// </summary>
        private static void Popup(ContextMenu menu)
        {
            typeof(ContextMenu).GetMethod("OnPopup", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(menu, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void SwitchSwapsTheLanguagesAndMapsChinese()
        {
            GoogleTranslator form = StartTests.NewMainForm();
            form.cbFromLanguage.SelectedItem = "English";
            form.cbToLanguage.SelectedItem = "German";
            form.mnSwitch.PerformClick();
            Assert.Equal("German", form.cbFromLanguage.SelectedItem);
            Assert.Equal("English", form.cbToLanguage.SelectedItem);

            // With "Chinese (Traditional)" as the target, switching puts plain "Chinese" in the
            // source box. Switching back restores "Chinese (Traditional)" as the target rather
            // than a plain "Chinese" item.
            form.cbToLanguage.SelectedItem = "Chinese (Traditional)";
            form.mnSwitch.PerformClick();
            Assert.Equal("Chinese", form.cbFromLanguage.SelectedItem);
            Assert.Equal("German", form.cbToLanguage.SelectedItem);
            form.mnSwitch.PerformClick();
            Assert.Equal("German", form.cbFromLanguage.SelectedItem);
            Assert.Equal("Chinese (Traditional)", form.cbToLanguage.SelectedItem);

            // With "Detect language" as the source, the test expects switching to leave both boxes
            // unchanged.
            form.cbFromLanguage.SelectedItem = "Detect language";
            form.mnSwitch.PerformClick();
            Assert.Equal("Detect language", form.cbFromLanguage.SelectedItem);
            Assert.Equal("Chinese (Traditional)", form.cbToLanguage.SelectedItem);
        }

        [Fact]
        public void ContextMenusFollowSelectionAndClipboard()
        {
            GoogleTranslator form = StartTests.NewMainForm();
            // With empty text boxes, no selection and an empty clipboard, every item checked below
            // must be disabled.
            Clipboard.Clear();
            Popup(form.contextMenu1);
            Popup(form.contextMenu2);
            Assert.False(form.ctxmnCut.Enabled);
            Assert.False(form.ctxmnCopy.Enabled);
            Assert.False(form.ctxmnPaste.Enabled);
            Assert.False(form.ctxmnPasteTranslated.Enabled);
            Assert.False(form.ctxmnCopyAllTranslated.Enabled);
            Assert.False(form.ctxmnSaveToFile.Enabled);

            form.txtTranslate.Text = "good dog";
            // Select(5, 3) selects "dog" in "good dog". The test then expects Cut and Copy on,
            // clipboard text to enable both paste items, and translated text to enable Copy All
            // and Save To File.
            form.txtTranslate.Select(5, 3);
            form.txtTranslated.Text = "gut Hund";
            Clipboard.SetDataObject("text");
            Popup(form.contextMenu1);
            Popup(form.contextMenu2);
            Assert.True(form.ctxmnCut.Enabled);
            Assert.True(form.ctxmnCopy.Enabled);
            Assert.True(form.ctxmnPaste.Enabled);
            Assert.True(form.ctxmnPasteTranslated.Enabled);
            Assert.True(form.ctxmnCopyAllTranslated.Enabled);
            Assert.True(form.ctxmnSaveToFile.Enabled);
        }

        [Fact]
        public void CutThenPasteMovesTheSelection()
        {
            GoogleTranslator form = StartTests.NewMainForm();
            form.txtTranslate.Text = "dog good dog";
            // Select(9, 3) selects the last "dog", so the cut leaves "dog good " with its trailing
            // space. Pasting at caret 0 then gives "dogdog good ".
            form.txtTranslate.Select(9, 3);
            form.ctxmnCut.PerformClick();
            Assert.Equal("dog good ", form.txtTranslate.Text);
            Assert.Equal("dog", Clipboard.GetText());

            form.txtTranslate.Select(0, 0);
            form.ctxmnPaste.PerformClick();
            Assert.Equal("dogdog good ", form.txtTranslate.Text);
        }

        [Fact]
        public void ExitSavesThePairThatTheNextStartRestores()
        {
            GoogleTranslator form = StartTests.NewMainForm();
            form.Show();
            form.cbFromLanguage.SelectedItem = "French";
            form.cbToLanguage.SelectedItem = "Russian";
            form.mnExit.PerformClick();

            // Built with new rather than NewMainForm, so it starts from whatever the exit stored.
            GoogleTranslator next = new GoogleTranslator();
            Assert.Equal("French", next.cbFromLanguage.SelectedItem);
            Assert.Equal("Russian", next.cbToLanguage.SelectedItem);
        }
    }
}
