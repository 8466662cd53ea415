namespace Ixmerix.UIControlLibrary.Utils
{
    /// <summary>
    /// Combo box entry that shows DisplayMember and carries a value (Content). Two entries are
    /// equal when their contents are equal, so a new entry with the same content selects the
    /// existing one (ComboBox.SelectedItem = new ComboBoxItem&lt;T&gt;(...)).
    /// </summary>
    public class ComboBoxItem<T>
    {
        public T Content { get; private set; }

        public string DisplayMember { get; private set; }

        /// <summary>Position of the entry in the list order of its source (for example an enumeration).</summary>
        public int Order { get; set; }

        public ComboBoxItem(T content, string displayMember)
        {
            Content = content;
            DisplayMember = displayMember;
        }

        public override string ToString()
        {
            return DisplayMember ?? string.Empty;
        }

        public override bool Equals(object obj)
        {
            ComboBoxItem<T> other = obj as ComboBoxItem<T>;
            if (other == null)
            {
                return false;
            }
            return object.Equals(Content, other.Content);
        }

        public override int GetHashCode()
        {
            return Content == null ? 0 : Content.GetHashCode();
        }
    }
}
