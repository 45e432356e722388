/*
 * Event data carrying one EnumBoundType value, fixed at construction and exposed read-only.
 */
using System;
using ElraTra.NSuite.Common.Global;

namespace NSuite
{
    public class BoundTypeEventArgs : EventArgs
    {
        private EnumBoundType m_BoundType;

        public EnumBoundType BoundType
        {
            get { return m_BoundType; }
        }

        public BoundTypeEventArgs(EnumBoundType boundType)
        {
            m_BoundType = boundType;
        }
    }
}
