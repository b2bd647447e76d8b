// Stands in here for the MVC builder extension of the ABP package Volo.Abp.AspNetCore.Mvc.
using System.Reflection;
using Microsoft.AspNetCore.Mvc.ApplicationParts;

namespace Microsoft.Extensions.DependencyInjection;

public static class AbpMvcBuilderExtensions
{
    public static void AddApplicationPartIfNotExists(this IMvcBuilder mvcBuilder, Assembly assembly)
    {
        if (mvcBuilder.PartManager.ApplicationParts.OfType<AssemblyPart>().All(part => part.Assembly != assembly))
        {
            mvcBuilder.AddApplicationPart(assembly);
        }
    }
}
