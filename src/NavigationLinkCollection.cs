/*
 * Keeps NavigationLink objects in an ArrayList and exposes them through typed methods and through
 * IList, ICollection and IEnumerable. The typed members forward straight to the list. The explicit
 * interface members cast their object arguments to NavigationLink and call the typed ones, so both
 * paths share one store. Overriding List lets BaseCollection work over the same ArrayList.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Sage.Windows.Forms.Controls.WizardComponent
{
	public class NavigationLinkCollection : BaseCollection, IList, ICollection, IEnumerable
	{
		private ArrayList _lstLinks;

		public NavigationLinkCollection()
		{
			_lstLinks = new ArrayList();
		}


		#region Methods
		/// <summary>
		/// Read-only typed indexer; an index outside 0..Count-1 throws ArgumentOutOfRangeException
		/// from the ArrayList.
		/// </summary>
		public NavigationLink this[int index]
		{
			get { return (NavigationLink)_lstLinks[index]; }
		}

		public void RemoveAt(int index)
		{
			_lstLinks.RemoveAt(index);
		}

		public void Insert(int index, NavigationLink value)
		{
			_lstLinks.Insert(index, value);
		}

		public void Remove(NavigationLink value)
		{
			_lstLinks.Remove(value);
		}

		public bool Contains(NavigationLink value)
		{
			return _lstLinks.Contains(value);
		}

		public void Clear()
		{
			_lstLinks.Clear();
		}

		public int IndexOf(NavigationLink value)
		{
			return _lstLinks.IndexOf(value);
		}

		/// <summary>
		/// Returns the index the link was stored at, e.g. 2 when two links are already present;
		/// duplicates are allowed.
		/// </summary>
		public int Add(NavigationLink value)
		{
			return _lstLinks.Add(value);
		}

		public void AddRange(NavigationLink[] value)
		{
			_lstLinks.AddRange(value);
		}
		#endregion

		#region Properties
		public bool IsFixedSize
		{
			get { return _lstLinks.IsFixedSize; }
		}

		public override int Count
		{
			get { return _lstLinks.Count; }
		}

		/// <summary>
		/// BaseCollection's GetEnumerator and CopyTo work on this list.
		/// </summary>
		protected override ArrayList List
		{
			get { return _lstLinks; }
		}
		#endregion

		#region IList Members


		object IList.this[int index]
		{
			get { return _lstLinks[index]; }
			// Replacing an item through IList is refused with NotSupportedException.
			set { throw new NotSupportedException(); }
		}

		void IList.RemoveAt(int index)
		{
			RemoveAt(index);
		}

		/// <summary>
		/// A value that is not a NavigationLink fails the cast with InvalidCastException before the
		/// list is touched.
		/// </summary>
		void IList.Insert(int index, object value)
		{
			Insert(index, (NavigationLink)value);
		}

		void IList.Remove(object value)
		{
			Remove((NavigationLink)value);
		}

		bool IList.Contains(object value)
		{
			return Contains((NavigationLink)value);
		}

		void IList.Clear()
		{
			Clear();
		}

		int IList.IndexOf(object value)
		{
			return IndexOf((NavigationLink)value);
		}

		int IList.Add(object value)
		{
			return Add((NavigationLink)value);
		}
		#endregion

		bool ICollection.IsSynchronized
		{
			get { return _lstLinks.IsSynchronized; }
		}

		int ICollection.Count
		{
			get { return Count; }
		}

		void ICollection.CopyTo(Array array, int index)
		{
			_lstLinks.CopyTo(array, index);
		}

		object ICollection.SyncRoot
		{
			get { return _lstLinks.SyncRoot; }
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return _lstLinks.GetEnumerator();
		}

		bool IList.IsReadOnly
		{
			get { return IsReadOnly; }
		}
	}
}
