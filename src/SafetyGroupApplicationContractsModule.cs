/*
 * ABP module whose service setup only adds the .NET localization services, which back
 * IStringLocalizer<T> with resource files.
 */
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.SafetyGroup;

public class SafetyGroupApplicationContractsModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        // SafetyGroupResource's texts are read through IStringLocalizer<SafetyGroupResource>.
        context.Services.AddLocalization();
    }
}
