/*
 * Event arguments that carry which collection type was loaded and how long the load took. Both
 * values are fixed when the arguments are constructed.
 */
using System;

namespace Elnedor.Data
{
	public class CollectionEventArgs : EventArgs
	{
		private readonly CollectionType m_type;
		private readonly TimeSpan m_loadTime = TimeSpan.MinValue;

		public CollectionEventArgs(CollectionType type, TimeSpan loadTime)
		{
			m_type = type;
			m_loadTime = loadTime;
		}

		public CollectionType Type
		{
			get { return m_type; }
		}

		public TimeSpan LoadTime
		{
			get { return m_loadTime; }
		}
	}
}
