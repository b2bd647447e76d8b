// Stands in here for the ABP package Volo.Abp.AspNetCore.Mvc.
using System.ComponentModel;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ApplicationModels;
using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Options;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;

namespace Volo.Abp.AspNetCore.Mvc;

public abstract class AbpControllerBase : ControllerBase
{
    private IStringLocalizer _localizer;

    protected Type LocalizationResource { get; set; }

    protected IStringLocalizer L => _localizer ??= CreateLocalizer();

    private IStringLocalizer CreateLocalizer()
    {
        var services = HttpContext.RequestServices;
        var factory = services.GetRequiredService<IStringLocalizerFactory>();
        var resources = services.GetRequiredService<IOptions<AbpLocalizationOptions>>().Value.Resources;
        var baseTypes = resources.TryGetValue(LocalizationResource, out var resource) ? resource.BaseTypes : [];
        return new ChainedStringLocalizer(baseTypes.Prepend(LocalizationResource).Select(factory.Create).ToList());
    }
}

internal class ChainedStringLocalizer : IStringLocalizer
{
    private readonly IReadOnlyList<IStringLocalizer> _localizers;

    public ChainedStringLocalizer(IReadOnlyList<IStringLocalizer> localizers)
    {
        _localizers = localizers;
    }

    public LocalizedString this[string name] => Find(localizer => localizer[name]);

    public LocalizedString this[string name, params object[] arguments] => Find(localizer => localizer[name, arguments]);

    public IEnumerable<LocalizedString> GetAllStrings(bool includeParentCultures) =>
        _localizers.SelectMany(localizer => localizer.GetAllStrings(includeParentCultures));

    private LocalizedString Find(Func<IStringLocalizer, LocalizedString> lookUp) =>
        _localizers.Select(lookUp).FirstOrDefault(text => !text.ResourceNotFound) ?? lookUp(_localizers[0]);
}

public class AbpAspNetCoreMvcModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddLocalization();
        var mvcBuilder = context.Services.AddControllers(options =>
        {
            options.Conventions.Add(new RemoteServiceBodyConvention());
            options.Filters.Add(new AbpResultFilter());
        });
        context.Services.ExecutePreConfiguredActions(mvcBuilder);
    }
}

internal class RemoteServiceBodyConvention : IActionModelConvention
{
    public void Apply(ActionModel action)
    {
        if (!typeof(IRemoteService).IsAssignableFrom(action.Controller.ControllerType)
            || !action.Attributes.Any(attribute => attribute is HttpPostAttribute or HttpPutAttribute))
        {
            return;
        }
        foreach (var parameter in action.Parameters.Where(parameter => parameter.BindingInfo?.BindingSource == null
                     && !TypeDescriptor.GetConverter(parameter.ParameterType).CanConvertFrom(typeof(string))))
        {
            parameter.BindingInfo = BindingInfo.GetBindingInfo([new FromBodyAttribute()]);
        }
    }
}

internal class AbpResultFilter : IActionFilter, IExceptionFilter
{
    public void OnActionExecuting(ActionExecutingContext context)
    {
        // Invalid input gives a plain 400 with the model state here. ABP throws a validation
        // exception instead, which its filter turns into a 400 error object.
        if (!context.ModelState.IsValid)
        {
            context.Result = new BadRequestObjectResult(context.ModelState);
        }
    }

    public void OnActionExecuted(ActionExecutedContext context)
    {
    }

    public void OnException(ExceptionContext context)
    {
        // Only this exception is handled here, giving a 404 with the bare message. ABP handles
        // every exception, wraps it in an error object and gives 404 for this one.
        if (context.Exception is EntityNotFoundException)
        {
            context.Result = new NotFoundObjectResult(context.Exception.Message);
        }
    }
}
