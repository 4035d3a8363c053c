// Stand-in for the PagedList package (not served here): only the members that the portal uses.
using System;
using System.Collections;
using System.Collections.Generic;

namespace PagedList
{
    public class StaticPagedList<T> : IEnumerable<T>
    {
        private readonly List<T> subset;

        /// <summary>
        /// Unlike PagedList, which throws ArgumentOutOfRangeException for it, this stub accepts a
        /// page number below 1.
        /// </summary>
        public StaticPagedList(IEnumerable<T> subset, int pageNumber, int pageSize, int totalItemCount)
        {
            this.subset = new List<T>(subset);
            PageNumber = pageNumber;
            PageCount = (totalItemCount + pageSize - 1) / pageSize;
        }

        public int PageNumber { get; private set; }
        public int PageCount { get; private set; }

        public IEnumerator<T> GetEnumerator()
        {
            return subset.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
