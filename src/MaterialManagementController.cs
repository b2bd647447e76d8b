/*
 * Base controller for the module, so every derived controller localizes its text through
 * MaterialManagementResource.
 */
using Zalvotia.Ics.MaterialManagement.Localization;
using Volo.Abp.AspNetCore.Mvc;

namespace Zalvotia.Ics.MaterialManagement;

/// <summary>
/// Base for every controller in this module, so that the L localizer resolves strings from
/// MaterialManagementResource.
/// </summary>
public abstract class MaterialManagementController : AbpControllerBase
{
    protected MaterialManagementController()
    {
        LocalizationResource = typeof(MaterialManagementResource);
    }
}
