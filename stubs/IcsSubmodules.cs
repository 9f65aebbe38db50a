// Stand-ins for the Ics safety submodules' web modules: each puts its own top-level item, named as
// its type less "WebModule", on the main menu.
using Volo.Abp.Modularity;
using Volo.Abp.UI.Navigation;

namespace Zalvotia.Ics
{
    public abstract class IcsSubmoduleWebModule : AbpModule, IMenuContributor
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            Configure<AbpNavigationOptions>(options => options.MenuContributors.Add(this));
        }

        public Task ConfigureMenuAsync(MenuConfigurationContext context)
        {
            if (context.Menu.Name == "Main")
            {
                var name = GetType().Name.Replace("WebModule", "");
                context.Menu.AddItem(new ApplicationMenuItem(name, name));
            }

            return Task.CompletedTask;
        }
    }
}

namespace Zalvotia.Ics.AccessControl.Web { public class AccessControlWebModule : IcsSubmoduleWebModule; }
namespace Zalvotia.Ics.AI.Web { public class AIWebModule : IcsSubmoduleWebModule; }
namespace Zalvotia.Ics.Electric.Web { public class ElectricWebModule : IcsSubmoduleWebModule; }
namespace Zalvotia.Ics.Fire.Web { public class FireWebModule : IcsSubmoduleWebModule; }
namespace Zalvotia.Ics.Gantry.Web { public class GantryWebModule : IcsSubmoduleWebModule; }
namespace Zalvotia.Ics.Gas.Web { public class GasWebModule : IcsSubmoduleWebModule; }
namespace Zalvotia.Ics.Helmet.Web { public class HelmetWebModule : IcsSubmoduleWebModule; }
namespace Zalvotia.Ics.Monitor.Web { public class MonitorWebModule : IcsSubmoduleWebModule; }
namespace Zalvotia.Ics.SafetyInspection.Web { public class SafetyInspectionWebModule : IcsSubmoduleWebModule; }
namespace Zalvotia.Ics.IndividualCombat.Web { public class IndividualCombatWebModule : IcsSubmoduleWebModule; }
namespace Zalvotia.Ics.EquipmentEE.Web { public class EquipmentEEWebModule : IcsSubmoduleWebModule; }
namespace Zalvotia.Ics.BridgeEM.Web { public class BridgeEMWebModule : IcsSubmoduleWebModule; }
namespace Zalvotia.Ics.Transporter.Web { public class TransporterWebModule : IcsSubmoduleWebModule; }
namespace Zalvotia.Ics.Structure.Web { public class StructureWebModule : IcsSubmoduleWebModule; }
