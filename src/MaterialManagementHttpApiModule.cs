/*
 * Registers the module's HTTP layer with ABP. Before services are configured, it adds this
 * assembly to MVC so the controllers in it are discovered. It then makes the module's localization
 * resource inherit the shared ABP UI texts.
 */
using Localization.Resources.AbpUi;
using Microsoft.AspNetCore.Mvc.Controllers;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Zalvotia.Ics.MaterialManagement.Localization;
using Volo.Abp.Modularity;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.Localization;

namespace Zalvotia.Ics.MaterialManagement;

[DependsOn(
    typeof(MaterialManagementApplicationContractsModule),
    typeof(AbpAspNetCoreMvcModule))]
public class MaterialManagementHttpApiModule : AbpModule
{
    public override void PreConfigureServices(ServiceConfigurationContext context)
    {
        PreConfigure<IMvcBuilder>(mvcBuilder =>
        {
            // Registers this assembly as an MVC application part so its controllers are discovered
            // when the module is loaded by another host.
            // The IfNotExists form stops the assembly from being added twice when it has already
            // been registered as an application part.
            mvcBuilder.AddApplicationPartIfNotExists(typeof(MaterialManagementHttpApiModule).Assembly);
        });
    }

    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpLocalizationOptions>(options =>
        {
            // Makes the standard ABP UI texts available through this module's resource as a
            // fallback.
            options.Resources
                .Get<MaterialManagementResource>()
                .AddBaseTypes(typeof(AbpUiResource));
        });
    }
}
