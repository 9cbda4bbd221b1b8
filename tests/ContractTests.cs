/*
 * Uses reflection and xUnit to check the facade assembly's exported interfaces. Every bool
 * parameter and bool return value must carry MarshalAs U1, and four enums must keep fixed codes.
 */
using System.Reflection;
using System.Runtime.InteropServices;
using Qualeno.EngineFacade;
using Qualeno.HelperFacade;
using Qualeno.HelperFacade.Volume;
using Xunit;

namespace Qualeno.Facade.Tests
{
    public class ContractTests
    {
        [Fact]
        public void EveryBoolCrossingToNativeIsMarshalledAsOneByte()
        {
            // Each offending bool is named as Type.Member plus its parameter name, or "return" for
            // a return value, so a failure lists every one.
            var unmarked = typeof(IEngineFacade).Assembly.GetExportedTypes()
                .Where(t => t.IsInterface)
                .SelectMany(t => t.GetMethods())
                .SelectMany(m => m.GetParameters().Append(m.ReturnParameter))
                .Where(p => p.ParameterType == typeof(bool)
                    && p.GetCustomAttribute<MarshalAsAttribute>()?.Value != UnmanagedType.U1)
                .Select(p => p.Member.DeclaringType.Name + "." + p.Member.Name + " " + (p.Name ?? "return"));
            Assert.Empty(unmarked);
        }

        [Fact]
        public void CodesKeepTheMeaningTheirCommentsGive()
        {
            // The default value 0 of samurai_state must be FAILED, so an unset state reads as a
            // failure.
            Assert.Equal(samurai_state.FAILED, default(samurai_state));
            Assert.All(Enum.GetValues<WebErrorId>(), id => Assert.True((int)id < 0));
            Assert.Equal(-1, (int)Material_type.UnKnown);
            Assert.Equal(0, (int)ChangedType.ctNone);
        }
    }
}
