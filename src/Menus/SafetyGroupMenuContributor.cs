using System.Linq;
using System.Threading.Tasks;
using Zalvotia.Ics.SafetyGroup.Localization;
using Microsoft.Extensions.Localization;
using Volo.Abp.UI.Navigation;

namespace Zalvotia.Ics.SafetyGroup.Web.Menus;

public class SafetyGroupMenuContributor : IMenuContributor
{
    public async Task ConfigureMenuAsync(MenuConfigurationContext context)
    {
        // Only the main menu is regrouped; every other menu is left as it is.
        if (context.Menu.Name == "Main")
        {
            await ConfigureMainMenuAsync(context);
        }
    }

    private async Task ConfigureMainMenuAsync(MenuConfigurationContext context)
    {
        var l = context.GetLocalizer<SafetyGroupResource>();

        // Create a group menu item
        var safetyGroupMenu = new ApplicationMenuItem(
            "Ics.SafetyGroup",
            l["Menu:SafetyGroup"],
            icon: null,
            order: 1000);

        // Names of all top-level menu items
        var safetyGroupMenuNames = context.Menu.Items.Select(item => item.Name).ToArray();

        // The names are copied to an array first because items are removed inside the loop, and
        // changing Menu.Items while enumerating it would throw.
        foreach (var menuName in safetyGroupMenuNames)
        {
            var foundMenuItem = context.Menu.FindMenuItem(menuName);
            if (foundMenuItem is not null)
            {
                // Only group the menus of the known submodules
                switch (menuName)
                {
                    // Names must match the submodule item names exactly; other top-level items
                    // stay where they are.
                    case "AccessControl":
                    case "AI":
                    case "Electric":
                    case "Forklift":
                    case "BridgeEM":
                    case "Fire":
                    case "Gantry":
                    case "Helmet":
                    case "Gas":
                    case "Monitor":
                    case "SafetyInspection":
                    case "IndividualCombat":
                    case "EquipmentEE":
                    case "Transporter":
                    case "Structure":
                        break;
                    default:
                        continue; // Skip any unhandled menu names
                }

                // Remove the found menu item from its current place and add it to the group menu
                context.Menu.TryRemoveMenuItem(menuName);
                // The item moves with its own children.
                safetyGroupMenu.AddItem(foundMenuItem);
            }
        }

        // Add the SafetyGroup menu to the main menu if it contains any items
        if (safetyGroupMenu.Items.Count > 0)
        {
            // An empty group is never added, so without any submodule items the main menu has no
            // safety entry.
            context.Menu.AddItem(safetyGroupMenu);
        }
    }
}
