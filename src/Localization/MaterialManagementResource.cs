/*
 * Empty marker type that names the localization resource registered by the contracts module.
 */
namespace Zalvotia.Ics.MaterialManagement.Localization;

public class MaterialManagementResource
{
}
