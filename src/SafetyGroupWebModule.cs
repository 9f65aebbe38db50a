/*
 * Sets up the safety group web layer as an ABP module that loads after the contracts, shared
 * theme, AutoMapper and fourteen submodule web modules. It exposes its own assembly to MVC and to
 * data-annotation localization. It registers the menu contributor that gathers the submodules'
 * top-level menus under one group item. It also embeds the assembly's files and registers its
 * AutoMapper profiles.
 */
using Zalvotia.Ics.AccessControl.Web;
using Zalvotia.Ics.AI.Web;
using Zalvotia.Ics.BridgeEM.Web;
using Zalvotia.Ics.Electric.Web;
using Zalvotia.Ics.EquipmentEE.Web;
using Zalvotia.Ics.Fire.Web;
using Zalvotia.Ics.Gantry.Web;
using Zalvotia.Ics.Gas.Web;
using Zalvotia.Ics.Helmet.Web;
using Zalvotia.Ics.IndividualCombat.Web;
using Zalvotia.Ics.Monitor.Web;
using Zalvotia.Ics.SafetyGroup.Localization;
using Zalvotia.Ics.SafetyGroup.Web.Menus;
using Zalvotia.Ics.SafetyInspection.Web;
using Zalvotia.Ics.Structure.Web;
using Zalvotia.Ics.Transporter.Web;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.AspNetCore.Mvc.Localization;
using Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared;
using Volo.Abp.AutoMapper;
using Volo.Abp.Modularity;
using Volo.Abp.UI.Navigation;
using Volo.Abp.VirtualFileSystem;

namespace Zalvotia.Ics.SafetyGroup.Web;

/// <summary>
/// ABP configures dependency modules first, so each submodule's menu contributor is added before
/// this module's contributor.
/// </summary>
[DependsOn(
    typeof(SafetyGroupApplicationContractsModule),
    typeof(AbpAspNetCoreMvcUiThemeSharedModule),
    typeof(AbpAutoMapperModule)
)]

[DependsOn(
    typeof(AccessControlWebModule),
    typeof(AIWebModule),
    typeof(ElectricWebModule),
    typeof(FireWebModule),
    typeof(GantryWebModule),
    typeof(GasWebModule),
    typeof(HelmetWebModule),
    typeof(MonitorWebModule),
    typeof(SafetyInspectionWebModule),
    typeof(IndividualCombatWebModule),
    typeof(EquipmentEEWebModule),
    typeof(BridgeEMWebModule),
    typeof(TransporterWebModule),
    typeof(StructureWebModule)
)]
public class SafetyGroupWebModule : AbpModule
{
    /// <summary>
    /// PreConfigure actions are collected before any module's ConfigureServices runs, which is when
    /// MVC and localization read them.
    /// </summary>
    public override void PreConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.PreConfigure<AbpMvcDataAnnotationsLocalizationOptions>(options =>
        {
            // Data-annotation attributes in this assembly are localized with SafetyGroupResource.
            options.AddAssemblyResource(typeof(SafetyGroupResource), typeof(SafetyGroupWebModule).Assembly);
        });

        PreConfigure<IMvcBuilder>(mvcBuilder =>
        {
            // Adds this assembly's controllers and pages to MVC only if it is not already a part.
            mvcBuilder.AddApplicationPartIfNotExists(typeof(SafetyGroupWebModule).Assembly);
        });
    }

    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpNavigationOptions>(options =>
        {
            // Appended after the submodules' contributors, so their top-level items already exist
            // when this one moves them.
            options.MenuContributors.Add(new SafetyGroupMenuContributor());
        });

        Configure<AbpVirtualFileSystemOptions>(options =>
        {
            // Makes this assembly's embedded files available through the virtual file system.
            options.FileSets.AddEmbedded<SafetyGroupWebModule>();
        });

        context.Services.AddAutoMapperObjectMapper<SafetyGroupWebModule>();
        Configure<AbpAutoMapperOptions>(options =>
        {
            // With validate set, AutoMapper checks that these profiles' maps are complete.
            options.AddMaps<SafetyGroupWebModule>(validate: true);
        });
    }
}
