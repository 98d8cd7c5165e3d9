/*
 * Describes group items that enumerate their children, and a bool-returning callback that receives
 * a member's level, name, type, attributes and initial value.
 */
using System.Collections;
using System.CodeDom;

namespace QuabeVex.COBOL.CodeDom
{
	public delegate bool GroupItemWalker(int level, string name, MemberAttributes ma, CodeTypeReference type,
		CodeExpression initExp, bool bEvent, CodeAttributeDeclarationCollection customattr, MethodStorageTracker msTracker);

	interface ICOBOLGroupItem
	{
		bool IsGroup();
		IEnumerator GetChildren();
	}
}
