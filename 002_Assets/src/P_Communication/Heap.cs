/// <summary>
/// 二叉堆 (寻路的开放列表): compare(a, b) 小于 0 的 a 先出
/// </summary>
public class Heap
{
	/// <summary>
	/// Slots 0..m_count-1 form a binary heap: no item compares less than its parent at (i-1)/2, so
	/// slot 0 is the next one out.
	/// </summary>
	private object[] m_items;
	private int m_count = 0;
	private HeapCompare m_compare;

	public Heap(int capacity, HeapCompare compare)
	{
		// A capacity of 0 or less becomes 1, so the doubling in Put never yields a size of 0.
		m_items = new object[capacity > 0 ? capacity : 1];
		m_compare = compare;
	}

	public int count
	{
		get { return m_count; }
	}

	public void Put(object item)
	{
		if (m_count == m_items.Length)
			System.Array.Resize(ref m_items, m_count * 2);
		// Sift up: parents that compare greater move down; an equal parent stops the climb.
		int i = m_count++;
		while (i > 0)
		{
			int parent = (i - 1) / 2;
			if (m_compare(item, m_items[parent]) >= 0)
				break;
			m_items[i] = m_items[parent];
			i = parent;
		}
		m_items[i] = item;
	}

	public object Pop()
	{
		if (m_count == 0)
			return null;
		object top = m_items[0];
		object last = m_items[--m_count];
		m_items[m_count] = null;
		int i = 0;
		while (m_count > 0)
		{
			int child = i * 2 + 1;
			if (child >= m_count)
				break;
			if (child + 1 < m_count && m_compare(m_items[child + 1], m_items[child]) < 0)
				child++;
			if (m_compare(last, m_items[child]) <= 0)
				break;
			m_items[i] = m_items[child];
			i = child;
		}
		// If Pop removed the only item, last was the top itself, so nothing is written back.
		if (m_count > 0)
			m_items[i] = last;
		return top;
	}

	public void Clear()
	{
		System.Array.Clear(m_items, 0, m_items.Length);
		m_count = 0;
	}
}
