/*
 * ABP module that adds the localization resource type to the localization options, with no texts
 * or base types. Controllers building localizers look the type up there.
 */
using Volo.Abp.Localization;
using Volo.Abp.Modularity;
using Zalvotia.Ics.MaterialManagement.Localization;

namespace Zalvotia.Ics.MaterialManagement;

public class MaterialManagementApplicationContractsModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpLocalizationOptions>(options =>
        {
            options.Resources.Add<MaterialManagementResource>();
        });
    }
}
