/*
 * Copies an array into a private list and exposes it only for enumeration, with both the generic
 * and non-generic enumerators coming straight from that list.
 */
using System;
using System.Collections.Generic;

namespace PackRatFinder
{
    public class EnumerableList<T> : IEnumerable<T>

      where T : IComparable<T> //  If this isn't here, then arithemetic comparison
                               // doesn't work.
    {
        private List<T> _elements;

        public EnumerableList(T[] array)
        {
            // Later changes to the source array are not seen here.
            this._elements = new List<T>(array);
        }

        IEnumerator<T> IEnumerable<T>.GetEnumerator()
        {
            return this._elements.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this._elements.GetEnumerator();

        }
    }
}
