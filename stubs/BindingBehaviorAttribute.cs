/*
 * Stand-in for the service host's BindingBehaviorAttribute (ServiceShell.ServiceModel), which no
 * package registry serves here. IUpdate carries it to ask for a transfer mode; the attribute only
 * keeps that mode for the host that builds the binding.
 */
using System;
using System.ServiceModel;

namespace ServiceShell.ServiceModel
{
	[AttributeUsage(AttributeTargets.Interface | AttributeTargets.Class)]
	public sealed class BindingBehaviorAttribute : Attribute
	{
		public BindingBehaviorAttribute(TransferMode transferMode)
		{
			TransferMode = transferMode;
		}

		public TransferMode TransferMode { get; }
	}
}
