/*
 * Checks the helpers that look up optional extended parameters in a string-to-object dictionary. A
 * value counts only when its key is one of the known names and its value has the expected type. A
 * null dictionary, an absent key, an unknown name, a wrongly typed value or a null value all give
 * null, false or an empty sequence, and none of them throws.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Torritix.Obviria.Update.Tests
{
    public class ExtendedParametersTests
    {
        [Fact]
        public void KnownParametersOfTheExactTypeAreValid()
        {
            var parameters = new Dictionary<string, object>
            {
                { ExtendedParameters.FORCE, true },
                { ExtendedParameters.BASE_DOWNLOAD_LOCATION, "C:\\Downloads" }
            };

            Assert.True(ExtendedParameters.CheckExtendedParamsExists(parameters));
            // Assert.Equal with true compares the returned object, so the lookup hands back the
            // stored boolean value.
            Assert.Equal(true, ExtendedParameters.GetValidExtendedParameter(ExtendedParameters.FORCE, parameters));
            Assert.True(ExtendedParameters.CheckIfValidExtendedParamAndValueExists(ExtendedParameters.BASE_DOWNLOAD_LOCATION, parameters));
            // Both entries are known and correctly typed, so enumeration yields both of them.
            Assert.Equal(2, ExtendedParameters.EnumerateExtendedParameters(parameters).Count());
        }

        [Fact]
        public void NullDictionaryAbsentKeyUnknownNameAndWrongTypeAreNotValid()
        {
            var parameters = new Dictionary<string, object>
            {
                { ExtendedParameters.SUSPEND_BITLOCKER, 1 },
                { ExtendedParameters.FORCEUPDATE, "true" },
                { ExtendedParameters.RETRYFAILED, null },
                { "force", true }
            };

            Assert.False(ExtendedParameters.CheckExtendedParamsExists(null));
            Assert.False(ExtendedParameters.CheckExtendedParamsExists(new Dictionary<string, object>()));
            Assert.Null(ExtendedParameters.GetValidExtendedParameter(ExtendedParameters.FORCE, null));
            // FORCE itself is absent here, so the "force" entry is not taken for it.
            Assert.Null(ExtendedParameters.GetValidExtendedParameter(ExtendedParameters.FORCE, parameters));
            Assert.Null(ExtendedParameters.GetValidExtendedParameter(ExtendedParameters.SUSPEND_BITLOCKER, parameters));
            Assert.Null(ExtendedParameters.GetValidExtendedParameter("force", parameters));
            Assert.False(ExtendedParameters.CheckIfValidExtendedParamAndValueExists(ExtendedParameters.FORCEUPDATE, parameters));
            Assert.False(ExtendedParameters.CheckIfValidExtendedParamAndValueExists(ExtendedParameters.RETRYFAILED, parameters));
            Assert.False(ExtendedParameters.CheckIfValidExtendedParamAndValueExists("force", parameters));
            Assert.False(ExtendedParameters.CheckIfValidExtendedParamAndValueExists(ExtendedParameters.FORCE, null));
            // Enumerating a null dictionary gives an empty sequence rather than throwing.
            Assert.Empty(ExtendedParameters.EnumerateExtendedParameters(null));
        }
    }
}
