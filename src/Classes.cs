using System;
using System.Collections.Generic;
using XConsoleControl;

#region ColumnComparer

internal partial class ColumnComparer : IComparer<ColumnComparer>
{
	string			m_Name;
	string			m_ColumnName;
	int				m_DisplayIndex;
	HorzAlignment	m_ColumnAlign;
	/// <summary>
	/// A new comparer starts unsorted, with both directions off and sort index 0.
	/// </summary>
	bool			m_SortAscendingOn = false;
	bool			m_SortDescendingOn = false;
	int				m_SortIndex = 0;

	/// <summary>
	/// Orders by sort index.
	/// </summary>
	public int Compare(ColumnComparer x, ColumnComparer y)
	{
		return x.m_SortIndex.CompareTo(y.m_SortIndex);
	}
}		

#endregion

#region DateGroup

/// <summary>
/// This holds all the rows that share one date, together with their related data.
/// </summary>
internal class DateGroup
{
	RelatedData			m_RelatedData;
	DateTime			m_Date;
	List<DateRow>		m_Rows;

	public DateGroup(DateTime date)
	{
		m_Date = date;
		m_Rows = new List<DateRow>();
	}

	public DateTime Date => m_Date;

	/// <summary>
	/// One DateRow for each section that has rows on this date.
	/// </summary>
	public List<DateRow> Rows => m_Rows;

	/// <summary>
	/// The rows of one section on this date; null when the section has none.
	/// </summary>
	public DateRow this[RelatedData relatedData] => m_Rows.Find(p => p.RelatedData == relatedData);
}

#endregion

#region DateRow
/// <summary>
/// This is one date paired with its DataViewRows.
/// </summary>
internal class DateRow
{
	RelatedData		m_RelatedData;
	DateTime		m_Date;
	DataViewRows	m_Rows;

	public DateRow(RelatedData relatedData, DateTime date)
	{
		m_RelatedData = relatedData;
		m_Date = date;
		m_Rows = new DataViewRows();
	}

	public RelatedData RelatedData => m_RelatedData;

	public DataViewRows Rows => m_Rows;
}

#endregion

#region NamedValue
/// <summary>
/// This pairs a name with an untyped value, so callers must cast the value when reading it.
/// </summary>
internal class NamedValue
{
	string		m_Name;
	object		m_Value;
}

#endregion
