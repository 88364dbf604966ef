/*
 * Provides an attached boolean property that, when set on a TextBox, hooks a PreviewKeyDown
 * handler swallowing the plain Insert key before the box sees it, plus a string extension that
 * strips characters.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace SettingsComparator.Extensions {
    public static class GenericExtension {
        public static readonly DependencyProperty DisableInsertProperty =
            DependencyProperty.RegisterAttached("DisableInsert", typeof(bool), typeof(GenericExtension), 
                new PropertyMetadata(false, new PropertyChangedCallback(OnDisableInsertChanged)));


        public static bool GetDisableInsert(DependencyObject obj) {
            return (bool)obj.GetValue(DisableInsertProperty);
        }

        public static void SetDisableInsert(DependencyObject obj, bool value) {
            obj.SetValue(DisableInsertProperty, value);
        }

        /// <summary>
        /// Only TextBox targets react; on other objects the value is stored with no effect. Removal
        /// works because a fresh delegate to the same static method equals the one added.
        /// </summary>
        private static void OnDisableInsertChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            if (d is TextBox) {
                if ((bool)e.NewValue == true) {
                    (d as TextBox).PreviewKeyDown += new KeyEventHandler(TextBox_PreviewKeyDown);
                } else {
                    (d as TextBox).PreviewKeyDown -= new KeyEventHandler(TextBox_PreviewKeyDown);
                }
            }
        }

        private static void TextBox_PreviewKeyDown(object sender, KeyEventArgs e) {
            // Insert with any modifier still passes through, so Shift+Insert paste keeps working.
            if (e.Key == Key.Insert && e.KeyboardDevice.Modifiers == ModifierKeys.None) {
                e.Handled = true;
            }
        }

        public static string RemoveSpecialCharacters(this string str) {
            // Keeps only ASCII letters, digits, underscore and dot, so "a-b c.txt" becomes
            // "abc.txt".
            return System.Text.RegularExpressions.Regex.Replace(str, @"[^a-zA-Z0-9_.]+", "", System.Text.RegularExpressions.RegexOptions.Compiled);
        }
    }
}
