/*
 * Loads the IUpdate service contract through ContractDescription.GetContract, which throws if the
 * contract attributes are inconsistent. The test then pins its operation count, its namespace, one
 * operation name and the streamed transfer mode carried by BindingBehaviorAttribute.
 */
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Description;
using ServiceShell.ServiceModel;
using Xunit;

namespace Torritix.Obviria.Update.Tests
{
    public class ContractTests
    {
        [Fact]
        public void UpdateContractLoadsWithStreamedBinding()
        {
            var contract = ContractDescription.GetContract(typeof(IUpdate));

            // Adding an operation to IUpdate or removing one changes this count and fails the
            // test.
            Assert.Equal(30, contract.Operations.Count);
            Assert.Equal("Torritix.Update", contract.Namespace);
            Assert.Contains(contract.Operations, operation => operation.Name == "GetApplicableUpdatesDataWithISV");
            var bindingBehavior = typeof(IUpdate).GetCustomAttributes(typeof(BindingBehaviorAttribute), false).Cast<BindingBehaviorAttribute>().Single();
            Assert.Equal(TransferMode.Streamed, bindingBehavior.TransferMode);
        }
    }
}
