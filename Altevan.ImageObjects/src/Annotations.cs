/*
 * Holds an ordered, editable list of annotations that is itself an annotation, so containers can
 * nest. Each child's Invalidated event is subscribed while the child is in the list and re-raised
 * with the child as sender. A single add, insert, replace or remove raises an invalidation for the
 * item involved. Drawing, bounds, hit testing, cloning and moving are applied across the children,
 * with selected children drawn last. When the group is edited as a whole, mouse motion moves every
 * movable child by the change since the previous mouse event.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


namespace Altevan.ImageObjects
{
	/// <summary>
	/// A container of IAnnotations. Can be nested, and can also be edited
	/// </summary>
	public class Annotations : AnnotationSelectableBase, System.Collections.Generic.IList<IAnnotation>
	{

		#region collection implementation
		/// <summary>
		/// Children are kept in order, and that order sets the drawing order within the unselected
		/// group and within the selected group.
		/// </summary>
		readonly List<IAnnotation> m_list = new List<IAnnotation>();

		public Annotations()
		{
		}

		/// <summary>
		/// Gets the number of annotations held
		/// </summary>
		public virtual int Count { get { return m_list.Count; } }

		public virtual IAnnotation this[int index]
		{
			get
			{
				return m_list[index];
			}
			set
			{
				if (value == null) { throw new ArgumentNullException("value"); }
				else 
				{
					// The old item is invalidated while still subscribed, so its area is reported.
					// The new one is invalidated after subscribing, so its area is reported
					// through this container.
					IAnnotation oldAnnotation = m_list[index];
					oldAnnotation.OnInvalidated();
					oldAnnotation.Invalidated -= HandleInvalidated;
					m_list[index] = value;
					value.Invalidated += HandleInvalidated;
					value.OnInvalidated();
				}
			}
		}

		public virtual void Add(IAnnotation item)
		{
			if (null == item) {throw new ArgumentNullException("item");}
			m_list.Add(item);
			item.Invalidated += HandleInvalidated;
			item.OnInvalidated();
		}

		public void AddRange(IEnumerable<IAnnotation> collection)
		{
			foreach (IAnnotation annotation in collection)
			{
				Add(annotation);
			}
		}

		public virtual void Clear()
		{
			// A single event with a null sender stands for the whole list. It is raised before the
			// children are unsubscribed and dropped.
			raise_Invalidated(null, EventArgs.Empty);
			foreach (IAnnotation annotation in m_list)
			{
				annotation.Invalidated -= HandleInvalidated;
			}
			m_list.Clear();

		}

		public virtual bool Contains(IAnnotation item)
		{
			return m_list.Contains(item);
		}

		public virtual void CopyTo(IAnnotation[] a, int arrayIndex)
		{
			m_list.CopyTo(a, arrayIndex);
		}

        public void ForEach(Action<IAnnotation> action)
        {
            m_list.ForEach(action);
        }
		
		public virtual IEnumerator<IAnnotation> GetEnumerator()
		{
			return m_list.GetEnumerator();
		}
		
		public virtual IEnumerator IEnumerableGetEnumerator()
		{
			return GetEnumerator();
		}
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return this.IEnumerableGetEnumerator();
		}

		public virtual int IndexOf(IAnnotation item)
		{
			return m_list.IndexOf(item);
		}

		public virtual void Insert(int index, IAnnotation item)
		{
			m_list.Insert(index, item);
			item.Invalidated += HandleInvalidated;
			item.OnInvalidated();
		}

		public virtual bool IsReadOnly { get { return false; } }

		public virtual bool Remove(IAnnotation item)
		{
			if (m_list.Remove(item))
			{
				item.OnInvalidated();
				item.Invalidated -= HandleInvalidated;
				return true;
			}
			return false;
		}

		public virtual void RemoveAt(int index)
		{
			IAnnotation deleteMe = m_list[index];
			m_list.RemoveAt(index);
			deleteMe.OnInvalidated();
			deleteMe.Invalidated -= HandleInvalidated;
		}
		#endregion


        /// <summary>
        /// Removes all the elements that match the conditions defined by the specified predicate
        /// </summary>
        /// <param name="match"></param>
        /// <returns></returns>
        public int RemoveAll(Predicate<IAnnotation> match)
        {
            // The predicate runs twice per item, once here to unsubscribe and once inside
            // List.RemoveAll. It must give the same answer both times, or the subscriptions and
            // the list contents drift apart.
            raise_Invalidated(null, EventArgs.Empty);
            foreach(IAnnotation ann in m_list)
                if (match(ann)){
                    ann.Invalidated -= HandleInvalidated;
                }
            return m_list.RemoveAll(match);
        }

		/// <summary>
		/// Returns the Selected annotations
		/// </summary>
        public ReadOnlyCollection<IAnnotation> SelectedItems
        {
            get
            {
                // FindAll builds a new list, so the returned collection is a snapshot that later
                // changes to this container do not alter.
                List<IAnnotation> selected = m_list.FindAll(IsSelected);
                return selected.AsReadOnly();
            }
        }

        /// <summary>
        /// Returns the NOT Selected annotations
        /// </summary>
        public ReadOnlyCollection<IAnnotation> NotSelectedItems
        {
            get
            {
                List<IAnnotation> toReturn = m_list.FindAll(IsNotSelected);
                return toReturn.AsReadOnly();
            }
        }
 
        /// <summary>
		/// Called when items are added
		/// </summary>
		/// <param name="anno"></param>
		public void ItemAdded(IAnnotation anno)
		{
			// Does Add's subscription and invalidation without touching the list, for an item
			// placed in it by other means. ItemRemoved is its counterpart.
			anno.Invalidated += HandleInvalidated;
			anno.OnInvalidated();
		}
		/// <summary>
		/// Called by Display.DeleteSelectedAnnotations when items are deleted
		/// </summary>
		/// <param name="anno"></param>
		public void ItemRemoved(IAnnotation anno)
		{
			anno.OnInvalidated();
			anno.Invalidated -= HandleInvalidated;
		}

		protected void HandleInvalidated(IAnnotation annotation, EventArgs args)
		{
			raise_Invalidated(annotation, EventArgs.Empty);
		}

		private static bool  IsSelected(IAnnotation ann) 
        {
			// Only IAnnotationEdit items can be selected; any other annotation counts as not
			// selected, here and in IsNotSelected.
			if (ann is IAnnotationEdit anno &&  anno.Selected)
                return true;
            return false;
        }

        private static bool IsNotSelected(IAnnotation ann) 
        {
            return !(ann is IAnnotationEdit anno && anno.Selected);
        }

		internal Annotations(ReadOnlyCollection<IAnnotation> list)
		{
            // The items are copied without subscribing to their Invalidated events, unlike Add.
            m_list = new List<IAnnotation>(list);
		}


		#region IAnnotation interface

		public override void Draw(Graphics graphics)
		{
			// draw the non-selected items first, so that the selected items stand out
			foreach (IAnnotation anno in m_list)
			{
				IAnnotationEdit annoEdit = anno as IAnnotationEdit;
				if (annoEdit == null || !annoEdit.Selected)
				{
					anno.Draw(graphics);
				}
			}

			foreach (IAnnotation anno in m_list)
			{
				IAnnotationEdit annoEdit = anno as IAnnotationEdit;
				if (annoEdit != null && annoEdit.Selected)
				{
					anno.Draw(graphics);
				}
			}
		}
		public override Rectangle BoundingRectangleDevice(Matrix matrix)
		{
			float annoLeft = 0.0f;
			float annoTop = 0.0f;
			float annoRight = 0.0f;
			float annoBottom = 0.0f;

			// The first child's rectangle seeds the union so the starting zeros are not included.
			// With no children, the result is an empty rectangle at 0,0.
			bool firstAnno = true;

			foreach (IAnnotation anno in m_list)
			{
				RectangleF annorect = anno.BoundingRectangleDevice(matrix);

				if (firstAnno)
				{
					annoLeft = annorect.Left;
					annoRight = annorect.Right;
					annoTop = annorect.Top;
					annoBottom = annorect.Bottom;
					firstAnno = false;
				}
				else
				{
					// For example, children at (0, 0, 10, 10) and (20, 5, 5, 10) give left 0, top
					// 0, right 25 and bottom 15, so the result is (0, 0, 25, 15). A child
					// returning Rectangle.Empty still pulls the union toward 0,0.
					annoLeft = Math.Min(annoLeft, annorect.Left);
					annoRight = Math.Max(annoRight, annorect.Right);
					annoTop = Math.Min(annoTop, annorect.Top);
					annoBottom = Math.Max(annoBottom, annorect.Bottom);
				}
			}

			Rectangle rect = new Rectangle((int)annoLeft, (int)annoTop, (int)(annoRight - annoLeft), (int)(annoBottom - annoTop));
			return rect;


		}
		public override bool HitByRectangle(RectangleF rect, Matrix matrix)
		{
			foreach (IAnnotation abstractAnno in m_list)
			{
				// Only editable children can be hit; any other annotation is skipped.
				IAnnotationEdit anno = abstractAnno as IAnnotationEdit;
				if ((anno != null) && anno.HitByRectangle(rect, matrix))
				{
					return true;
				}
			}
			return false;
		}
		public override IAnnotationEdit Clone()
		{
			Annotations newAnnos = new Annotations();
			foreach (IAnnotation abstractAnno in m_list)
			{
				IAnnotationEdit anno = abstractAnno as IAnnotationEdit;
				// Children that are not IAnnotationEdit are left out of the copy. The clones go
				// straight into the list without subscribing to their events.
				if (anno != null)
					newAnnos.m_list.Add(anno.Clone());
			}
			return newAnnos;
		}

		public override bool BeginEdit(Display display, MouseImageEventArgs args, EventHandler completionEventHandler, bool newAnnotation)
		{
			if (!base.BeginEdit(display, args, completionEventHandler, newAnnotation))
			{
				return false;
			}

			// record the old position so we can track the motion
			EditContextLastPoint = args.ImageLocation;
			return true;
		}

		protected override void HandleMouseMoveImage(Display display, MouseImageEventArgs args)
		{
			// offset from previous position
			PointF newPoint = args.ImageLocation;
			// Each step moves by the change since the last event, not since the start. A last
			// point of (10, 10) and a new point of (12, 9) move the children by (2, -1).
			SizeF movementDelta = new SizeF(newPoint.X - EditContextLastPoint.X, newPoint.Y - EditContextLastPoint.Y);
			MoveBy(movementDelta, display.Transform);

			// ready for next mouse motin message
			EditContextLastPoint = newPoint;
		}

		public override Cursor CursorForEdit(PointF point, Matrix matrix)
		{
			return Cursors.Hand;
		}

		public override void MoveBy(SizeF delta, Matrix matrix)
		{
			// Invalidated is raised before and after the move so both old and new positions are
			// reported. Children without ToolCanMove stay where they are.
			OnInvalidated();
			foreach (IAnnotation ann in m_list)
				if (ann is IAnnotationEdit anno && anno.ToolCanMove)
					anno.MoveBy(delta, matrix);
			OnInvalidated();

		}
		protected override PointF[] HandleCentres(Matrix matrix)
		{
			// Returns no handle centres, and PositionHandle below accordingly does nothing.
			return new PointF[] { };
		}
		protected override void PositionHandle(short handle, PointF newPosition, bool preserveCentre)
		{
		}
		#endregion IAnnotation interface

	}
}
