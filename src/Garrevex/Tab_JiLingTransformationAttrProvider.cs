/*
 * Specialises DataInstance for Tab_JiLingTransformationAttr rows and adds no members.
 */
using UnityEngine;

namespace Garrevex
{
	public class Tab_JiLingTransformationAttrProvider:DataInstance<Tab_JiLingTransformationAttr>
	{
	}
}
