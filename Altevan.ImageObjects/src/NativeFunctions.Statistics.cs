namespace Altevan.ImageObjects
{
    /// <summary>
    /// The native vectors of doubles that ColorStatistics.Set reads (alias std).
    /// </summary>
    unsafe internal partial class NativeFunctions
    {
        /// <summary>
        /// A vector of doubles laid out as the native one: first, last and end of storage.
        /// </summary>
        internal struct DoubleVector
        {
            internal double* _First;
            internal double* _Last;
            internal double* _End;

            internal DoubleVector(double* first, int count)
            {
                _First = first;
                _Last = first + count;
                _End = _Last;
            }
        }

        /// <summary>
        /// A vector of rows, each a DoubleVector.
        /// </summary>
        internal struct DoubleMatrix
        {
            internal DoubleVector* _First;
            internal DoubleVector* _Last;
            internal DoubleVector* _End;
        }

        internal static double* ElementAt(DoubleVector* vector, uint index)
        {
            return vector->_First + index;
        }

        internal static DoubleVector* RowAt(DoubleMatrix* matrix, uint index)
        {
            return matrix->_First + index;
        }
    }
}
