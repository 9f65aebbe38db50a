/*
 * Start the SafetyGroupWebModule application and check how the main menu is grouped. The first
 * test reads Main through MenuManager, as a theme would; the second runs
 * SafetyGroupMenuContributor alone on hand-built menus to pin down which items it moves.
 */
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.UI.Navigation;
using Xunit;
using Zalvotia.Ics.SafetyGroup.Web.Menus;

namespace Zalvotia.Ics.SafetyGroup.Web.Tests;

public class SafetyGroupMenuTests
{
    [Fact]
    public async Task Main_menu_holds_the_submodules_in_one_group()
    {
        using var application = await AbpApplicationFactory.CreateAsync<SafetyGroupWebModule>();
        await application.InitializeAsync();

        var menu = await application.ServiceProvider.GetRequiredService<MenuManager>().GetAsync("Main");

        var group = Assert.Single(menu.Items);
        Assert.Equal(SafetyGroupMenus.Prefix, group.Name);
        Assert.Equal("Safety group", group.DisplayName);
        // 14 is the number of IcsSubmoduleWebModule types, each of which adds one top-level item
        // to Main.
        Assert.Equal(14, group.Items.Count);
    }

    [Fact]
    public async Task Contributor_groups_only_submodule_items_of_the_main_menu()
    {
        using var application = await AbpApplicationFactory.CreateAsync<SafetyGroupWebModule>();
        await application.InitializeAsync();

        // Runs only SafetyGroupMenuContributor on a fresh menu; the started application supplies
        // the service provider that the context resolves localizers from.
        async Task<ApplicationMenu> ConfigureAsync(string menuName, params ApplicationMenuItem[] items)
        {
            var menu = new ApplicationMenu(menuName);
            Array.ForEach(items, menu.AddItem);
            await new SafetyGroupMenuContributor().ConfigureMenuAsync(new MenuConfigurationContext(menu, application.ServiceProvider));
            return menu;
        }

        var home = new ApplicationMenuItem("Home", "Home");
        var fire = new ApplicationMenuItem("Fire", "Fire");
        fire.AddItem(new ApplicationMenuItem("Fire.Alarms", "Alarms"));
        var main = await ConfigureAsync("Main", home, fire);
        Assert.Equal(new[] { "Home", SafetyGroupMenus.Prefix }, main.Items.Select(item => item.Name));
        // The group holds the same Fire instance, moved rather than rebuilt, and that item's own
        // child stays under it.
        Assert.Same(fire, Assert.Single(main.Items[1].Items));
        Assert.Single(fire.Items);

        // A menu other than Main stays as given, and a Main menu without submodule items gets no
        // group.
        Assert.Same(fire, Assert.Single((await ConfigureAsync("User", fire)).Items));
        Assert.Same(home, Assert.Single((await ConfigureAsync("Main", home)).Items));
    }
}
