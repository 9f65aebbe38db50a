#:project ../src/Zalvotia.Ics.SafetyGroup.Web.csproj
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.UI.Navigation;
using Zalvotia.Ics.SafetyGroup.Web;

// The host's part: load the module and ask for the main menu, as a theme would.
using var application = await AbpApplicationFactory.CreateAsync<SafetyGroupWebModule>();
await application.InitializeAsync();

var menu = await application.ServiceProvider.GetRequiredService<MenuManager>().GetAsync("Main");
foreach (var item in menu.Items)
{
    Console.WriteLine(item.DisplayName);
    foreach (var child in item.Items)
    {
        Console.WriteLine("    " + child.DisplayName);
    }
}
