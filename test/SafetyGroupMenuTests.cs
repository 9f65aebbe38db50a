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
        Assert.Equal(14, group.Items.Count);
    }
}
