/*
 * Groups structuring elements into an ordered list that keeps its own type through FindAll and
 * GetRange. Reflect and Dual are applied to every element in place, Copy rebuilds this sequence
 * from another with new element objects, and the minimum and maximum vectors come from
 * GetMinMaxVector. Iterations travels with the sequence and defaults to 1.
 */
namespace Altevan.ImageObjects
{
	using System;
	using System.Collections.Generic;

	/// <summary>
    /// Container class to group StructuringElements into sequences
    /// </summary>
    public partial class StructuringElementSequence : List<StructuringElement>
    {
        /// <summary>
        /// Not validated; zero or negative values are stored as given.
        /// </summary>
        private int m_iterations = 1;

		#region Member methods
        public StructuringElementSequence() : base()
        {
        }

        /// <summary>
        /// Hides the base method, so a call through a List&lt;StructuringElement&gt; reference
        /// returns a plain list; the returned sequence shares the same element objects.
        /// </summary>
        new public StructuringElementSequence FindAll(System.Predicate<StructuringElement> match)
        {
            StructuringElementSequence result = new StructuringElementSequence();
            result.AddRange(base.FindAll(match));
            return result;
        }

        new public StructuringElementSequence GetRange(int index, int count)
        {
            StructuringElementSequence result = new StructuringElementSequence();
            result.AddRange(base.GetRange(index, count));
            return result;
        }
		#endregion

        #region Sequence methods
        public void Reflect()
        {
            foreach (StructuringElement currentSE in this)
            {
                currentSE.Reflect();
            }
        }

        public void Dual()
        {
            foreach (StructuringElement currentSE in this)
            {
                currentSE.Dual();
            }
        }

        public void Copy(StructuringElementSequence sourceSES)
        {
            // Copying onto itself returns early, since Clear would otherwise empty the source
            // before it is read.
            if (sourceSES == this)
            {
                return;
            }
            this.Clear();
            foreach (StructuringElement currentSourceSE in sourceSES)
            {
                // A new element is made for each source element so the two sequences never hold
                // the same element object.
                StructuringElement instance = new StructuringElement();
                instance.Copy(currentSourceSE);
                this.Add(instance);
            }
        }
        #endregion
        
        #region Properties

        /// <summary>
        /// Computed again on each access rather than stored.
        /// </summary>
        public Vector MaximumVector
        {
            get
            {
                return this.GetMinMaxVector(true);
            }
        }

        public Vector MinimumVector
        {
            get
            {
                return this.GetMinMaxVector(false);
            }
        }

        public int Iterations
        {
            get
            {
                return this.m_iterations;
            }
            set
            {
                this.m_iterations = value;
            }
        }
        #endregion
    }
}
