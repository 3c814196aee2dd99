/*
 * Stand-in for Serialize.Linq's ExpressionNode, which no package registry serves here. IUpdate takes
 * it as the type of the filter parameter of two operations and calls nothing on it, so it is a plain
 * data contract with no members.
 */
using System.Runtime.Serialization;

namespace Serialize.Linq.Nodes
{
	[DataContract(Name = "ExpressionNode")]
	public class ExpressionNode
	{
	}
}
