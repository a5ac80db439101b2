/*
 * Keeps an ordered list that accepts only SubjectShowItem objects, and defines two read-only
 * event-argument types. One carries the name, file name and index of a removed item; the other
 * carries a selected SubjectShowItem with its index. Each value is set once in a constructor and
 * exposed only through getters.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace TALVITOR.ExamClient.Forms
{
    /// <summary>
    /// 科目列表所有元素相关集合
    /// </summary>
    public class SubjectCollection : System.Collections.CollectionBase
    {
        /// <summary>
        /// 索引
        /// </summary>
        /// <param name="index">索引下标</param>
        /// <returns>SubjectShowItem实例</returns>
        public SubjectShowItem this[int index]
        {
            // An index outside 0 to Count-1 throws ArgumentOutOfRangeException from the underlying
            // list. The cast cannot fail, because every stored value has passed the type checks
            // below.
            get { return ((SubjectShowItem)(List[index])); }
            // Assignment runs OnValidate and then OnSet before the slot is replaced, so a null or
            // wrong-typed value throws and the list stays unchanged.
            set { List[index] = value; }
        }
        public int Add(SubjectShowItem value)
        {
            // Returns the position of the new item, which equals the old Count; for example,
            // adding to a list of 3 items returns 3.
            return (List.Add(value));
        }
        public int IndexOf(SubjectShowItem value)
        {
            // Matches with Equals and returns -1 when the item is absent; with duplicates, it
            // returns the index of the first match.
            return (List.IndexOf(value));
        }
        public void Remove(SubjectShowItem value)
        {
            // Only the first matching occurrence is removed.
            List.Remove(value);
        }
        public bool Contains(SubjectShowItem value)
        {
            return (List.Contains(value));
        }
        protected override void OnInsert(int index, Object value)
        {
            // Add and Insert call OnValidate before this hook, so this check repeats that check
            // for insertions.
            if (!(value is SubjectShowItem))
                throw new ArgumentException("value必须为SubjectShowItem类型！", "value");
        }
        protected override void OnRemove(int index, Object value)
        {
            if (!(value is SubjectShowItem))
                throw new ArgumentException("value必须为SubjectShowItem类型！", "value");
        }
        protected override void OnSet(int index, Object oldValue, Object newValue)
        {
            if (!(newValue is SubjectShowItem))
                throw new ArgumentException("newValue必须为SubjectShowItem类型！", "newValue");
        }
        protected override void OnValidate(Object value)
        {
            // A null value also fails the is test, so null items are refused with
            // ArgumentException instead of being stored.
            if (!(value is SubjectShowItem))
                throw new ArgumentException("value必须为SubjectShowItem类型！", "value");
        }
    }
   
    ///<summary>
    ///添加和删除项之后的事件参数
    ///</summary>
    public class AfterRemoveItemEventArgs : System.EventArgs
    {
       
        private string imageName;
        private string fileName;
        private int imageIndex;

        /// <summary>
        /// 图元的名称
        /// </summary>
        public string ItemName  { get { return imageName; } }
        /// <summary>
        /// 图元对应的图片文件名
        /// </summary>
        public string FileName { get { return fileName; } }
        /// <summary>
        /// 图元的索引
        /// </summary>
        public int ItemIndex { get { return imageIndex; } }

        /// <summary>
        /// AfterRemoveItemEventArgs类的构造函数
        /// </summary>
        public AfterRemoveItemEventArgs(string imageName, string fileName, int imageIndex)
        {
            this.imageIndex = imageIndex;
            this.fileName = fileName;
            this.imageName = imageName;
        }
    }

    ///<summary>
    ///选定某项之后的事件参数
    ///</summary>
    public class AfterSelectedItemEventArgs : System.EventArgs
    {

        /// <summary>
        /// The position is kept next to the item so handlers need not search the collection for it.
        /// </summary>
        private SubjectShowItem _selectedItem;
        private int _imageIndex;

       
        /// <summary>
        /// 选定的项
        /// </summary>
        public SubjectShowItem SelectedItem {get{return _selectedItem;}}
        /// <summary>
        /// 图元的索引
        /// </summary>
        public int ItemIndex { get { return _imageIndex; } }


        /// <summary>
        /// AfterSelectedItemEventArgs类的构造函数
        /// </summary>
        public AfterSelectedItemEventArgs(SubjectShowItem  selectedItem, int  imageIndex)
        {
            _selectedItem = selectedItem;
            _imageIndex = imageIndex;
        }
    }
}
