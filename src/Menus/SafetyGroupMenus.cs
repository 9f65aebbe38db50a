/*
 * Holds the menu name prefix shared by the safety group menus.
 */
namespace Zalvotia.Ics.SafetyGroup.Web.Menus;

public class SafetyGroupMenus
{
    public const string Prefix = "Ics.SafetyGroup";
}
