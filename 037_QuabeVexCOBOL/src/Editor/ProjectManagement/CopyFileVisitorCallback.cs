/*
 * Callbacks for CopyFileStructure.Visit: return true to visit the children; the Ex form's out flag
 * ends the whole walk.
 */
using System.Collections.Generic;

namespace QuabeVex.COBOL.Editor.ProjectManagement
{
    public delegate bool CfdVisitorCallback(CopyFileDetail cfd, IList<CopyFileDetail> children);
    public delegate bool CfdVisitorCallbackEx(CopyFileDetail cfd, IList<CopyFileDetail> children, out bool stopTraversal);
}
