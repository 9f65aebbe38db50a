// Stand-ins for the ABP packages that are not served (UI navigation, MVC localization, the MVC UI
// theme, the virtual file system and AutoMapper), with only the members this module calls.
using System.Reflection;
using Microsoft.AspNetCore.Mvc.ApplicationParts;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.FileProviders;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Options;
using Volo.Abp.AspNetCore.Mvc.Localization;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Modularity;

namespace Volo.Abp.UI.Navigation
{
    public interface IMenuContributor
    {
        Task ConfigureMenuAsync(MenuConfigurationContext context);
    }

    public class AbpNavigationOptions
    {
        public List<IMenuContributor> MenuContributors { get; } = new();
    }

    public abstract class MenuItemContainer(string name)
    {
        public string Name { get; } = name;

        public List<ApplicationMenuItem> Items { get; } = new();

        public void AddItem(ApplicationMenuItem item) => Items.Add(item);

        public ApplicationMenuItem? FindMenuItem(string name) => Items.Find(item => item.Name == name);

        public bool TryRemoveMenuItem(string name) => Items.RemoveAll(item => item.Name == name) > 0;
    }

    public class ApplicationMenu(string name) : MenuItemContainer(name);

    public class ApplicationMenuItem(string name, string displayName, string? url = null, string? icon = null, int order = 1000)
        : MenuItemContainer(name)
    {
        public string DisplayName { get; } = displayName;

        public string? Url { get; } = url;

        public string? Icon { get; } = icon;

        public int Order { get; } = order;
    }

    public class MenuConfigurationContext(ApplicationMenu menu, IServiceProvider serviceProvider)
    {
        public ApplicationMenu Menu { get; } = menu;

        public IStringLocalizer<T> GetLocalizer<T>() => serviceProvider.GetRequiredService<IStringLocalizer<T>>();
    }

    // What a theme calls to render a menu: every registered contributor builds on it in order.
    public class MenuManager(IOptions<AbpNavigationOptions> options, IServiceProvider serviceProvider) : ITransientDependency
    {
        /// <summary>
        /// Unlike ABP's MenuManager, which after the contributors run also checks permissions and
        /// orders the items by Order, this stub returns the menu exactly as the contributors left
        /// it.
        /// </summary>
        public async Task<ApplicationMenu> GetAsync(string name)
        {
            var menu = new ApplicationMenu(name);
            foreach (var contributor in options.Value.MenuContributors)
            {
                await contributor.ConfigureMenuAsync(new MenuConfigurationContext(menu, serviceProvider));
            }

            return menu;
        }
    }
}

namespace Volo.Abp.AspNetCore.Mvc.Localization
{
    public class AbpMvcDataAnnotationsLocalizationOptions
    {
        public Dictionary<Assembly, Type> AssemblyResources { get; } = new();

        public void AddAssemblyResource(Type resourceType, Assembly assembly) => AssemblyResources[assembly] = resourceType;
    }
}

namespace Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared
{
    public class AbpAspNetCoreMvcUiThemeSharedModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            var localization = context.Services.ExecutePreConfiguredActions<AbpMvcDataAnnotationsLocalizationOptions>();
            var mvcBuilder = context.Services.AddMvc().AddDataAnnotationsLocalization(options =>
            {
                options.DataAnnotationLocalizerProvider = (type, factory) =>
                    factory.Create(localization.AssemblyResources.GetValueOrDefault(type.Assembly, type));
            });
            context.Services.ExecutePreConfiguredActions(mvcBuilder);
        }
    }
}

namespace Microsoft.Extensions.DependencyInjection
{
    public static class AbpMvcBuilderExtensions
    {
        public static void AddApplicationPartIfNotExists(this IMvcBuilder mvcBuilder, Assembly assembly)
        {
            if (!mvcBuilder.PartManager.ApplicationParts.OfType<AssemblyPart>().Any(part => part.Assembly == assembly))
            {
                mvcBuilder.AddApplicationPart(assembly);
            }
        }
    }
}

namespace Volo.Abp.VirtualFileSystem
{
    public class AbpVirtualFileSystemOptions
    {
        public VirtualFileSetList FileSets { get; } = new();
    }

    public class VirtualFileSetList : List<IFileProvider>
    {
        public void AddEmbedded<T>() => Add(new EmbeddedFileProvider(typeof(T).Assembly));
    }
}

namespace Volo.Abp.AutoMapper
{
    /// <summary>
    /// Empty module in this stub, where ABP's module registers AutoMapper and its object mapper.
    /// </summary>
    public class AbpAutoMapperModule : AbpModule;

    public class AbpAutoMapperOptions
    {
        public Dictionary<Assembly, bool> Maps { get; } = new();

        /// <summary>
        /// Only records the assembly and its validate flag, while ABP's AddMaps scans that assembly
        /// for AutoMapper profiles, which nothing here reads.
        /// </summary>
        public void AddMaps<TModule>(bool validate = false) => Maps[typeof(TModule).Assembly] = validate;
    }

    public static class AbpAutoMapperServiceCollectionExtensions
    {
        // No AutoMapper package is served and nothing here maps objects, so no mapper is registered.
        public static IServiceCollection AddAutoMapperObjectMapper<TContext>(this IServiceCollection services) => services;
    }
}
