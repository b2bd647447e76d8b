/*
 * Base controller for the module, so every derived controller localizes its text through
 * MaterialManagementResource.
 */
using Zalvotia.Ics.MaterialManagement.Localization;
using Volo.Abp.AspNetCore.Mvc;

namespace Zalvotia.Ics.MaterialManagement;

public abstract class MaterialManagementController : AbpControllerBase
{
    protected MaterialManagementController()
    {
        LocalizationResource = typeof(MaterialManagementResource);
    }
}
