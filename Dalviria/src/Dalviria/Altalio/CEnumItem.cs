using System;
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

        /// <summary>A new collection of the items that match, in the same order.</summary>
        public CEnumItemCollection<TEnum, T> FindAll(Predicate<T> match)
        {
            CEnumItemCollection<TEnum, T> collection = new CEnumItemCollection<TEnum, T>();
            foreach (T item in this)
            {
                if (match(item)) collection.Add(item);
            }
            return collection;
        }
    }
}
