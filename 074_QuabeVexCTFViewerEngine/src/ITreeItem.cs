using System;
using QuabeVex.COBOL;
using QuabeVex.COBOL.Info;
namespace QuabeVex.CTF.Viewer.Engine {
	[ SourceVersion("@(#) $Id$") ]
	public interface ITreeItem {
		/// <summary>
		/// When true, the item's children are hidden.
		/// </summary>
		bool Collapsed{get;}
		/// <summary>
		/// <p>
		/// Returns the number of visible children.
		/// <p>
		/// <return> the number of visible children.
		/// </returns>
		/// </summary>
		int NumVisibleChildren{get;}
		/// <summary>
		/// <p>
		/// Returns the child at the provided row offset from the calling item.
		/// <p>
		/// <return> the child item.
		/// </returns>
		/// </summary>
		ITreeItem ChildAtRowOffset(int p_rowOffset);
		/// <summary>
		/// By default only this item collapses; pass true to collapse its descendants as well.
		/// </summary>
		void Collapse(bool p_collapseDescendants = false);
		/// <summary>
		/// <p>
		/// Expand the current annotation row and rows of events including nested events where applicable.
		/// <p>
		/// </summary>
		void Expand();
		/// <summary>
		/// False when an ancestor is collapsed.
		/// </summary>
		bool IsVisible{get;}
		int RowNumber{get;}
		/// <summary>
		/// Identifies the item apart from its row number, which changes as rows expand or collapse.
		/// </summary>
		string UniqueId{get;}
		ITreeItem Parent{get;}
		/// <summary>
		/// <p>
		/// Returns the next item to display.
		/// <p>
		/// </summary>
		/// <return> the next item to display. </returns>
		ITreeItem Next();
		/// <summary>
		/// <p>
		/// Returns the previous item to display.
		/// <p>
		/// </summary>
		/// <return> the previous item to display. </returns>
		ITreeItem Prev();
	}
}
