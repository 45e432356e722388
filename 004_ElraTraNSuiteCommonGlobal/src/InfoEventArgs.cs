/*
 * Defines event data holding one read-only text set at construction, a handler delegate that takes
 * no sender, and sync-state and deletion enums with alias names.
 */
using System;

namespace ElraTra.NSuite.Common.Global
{
	/// <summary>
	/// InfoEventArgs 类的摘要说明。
	/// </summary>
	public class InfoEventArgs : EventArgs
	{
		private string m_Info;
		public string Info
		{
			get { return m_Info; }
		}
		public InfoEventArgs(string strInfo)
		{
			m_Info = strInfo;
		}
	}

	public delegate void InfoEventHandler(InfoEventArgs e);

	public enum EnumSyncState
	{	
		NeverSync,
		Syncing,
		HadSync,
		UNSYNCED = NeverSync,
		SYNCING = Syncing,
		SYNCED = HadSync
	}

	public enum EnumIsDeleted
	{
		Normal,
		Deleted,
		NotDeleted = Normal
	}
}
