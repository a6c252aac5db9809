using System.Collections;

namespace Dalviria.Altalio
{
    /// <summary>
    /// A choice over one enum member, in the pattern of CRepExcel: each derived class holds one
    /// static instance per member and a collection of them, so a lookup by Id gives back the same
    /// instance that the dialogs select by reference.
    /// </summary>
    public abstract class CEnumItem<TEnum> where TEnum : struct
    {
        protected CEnumItem(TEnum id, string text)
        {
            Id = id;
            Text = text;
        }

        public TEnum Id { get; private set; }

        /// <summary>The enum member's name, as written in a file.</summary>
        public string Name { get { return Id.ToString(); } }

        /// <summary>The text shown to the user.</summary>
        public string Text { get; private set; }

        public override string ToString()
        {
            return Text;
        }
    }

    /// <summary>
    /// A collection of CEnumItem instances; it suits KtDropDownListBox.ReplaceItems.
    /// </summary>
    public class CEnumItemCollection<TEnum, T> : CollectionBase where TEnum : struct where T : CEnumItem<TEnum>
    {
        public void Add(T item)
        {
            List.Add(item);
        }

        public T Item(int index)
        {
            return (T)List[index];
        }

        /// <summary>Returns the instance with that Id, or null when none has it.</summary>
        public T Item(TEnum id)
        {
            foreach (T item in this)
            {
                if (item.Id.Equals(id)) return item;
            }
            return null;
        }

        /// <summary>Returns the instance whose Name is given, or null when none has it.</summary>
        public T Item(string name)
        {
            foreach (T item in this)
            {
                if (item.Name == name) return item;
            }
            return null;
        }
    }
}
