/*
 * Empty type, serving as a type argument as in IStringLocalizer<SafetyGroupResource>.
 */
namespace Zalvotia.Ics.SafetyGroup.Localization;

public class SafetyGroupResource
{
}
