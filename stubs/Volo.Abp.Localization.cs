// Stands in here for the ABP package Volo.Abp.Localization.

namespace Volo.Abp.Localization;

public class AbpLocalizationOptions
{
    public LocalizationResourceDictionary Resources { get; } = new();
}

public class LocalizationResourceDictionary : Dictionary<Type, LocalizationResource>
{
    /// <summary>
    /// Unlike ABP's Add, this takes no optional default culture name.
    /// </summary>
    public LocalizationResource Add<TResource>()
    {
        var resource = new LocalizationResource();
        Add(typeof(TResource), resource);
        return resource;
    }

    public LocalizationResource Get<TResource>() => this[typeof(TResource)];
}

public class LocalizationResource
{
    public List<Type> BaseTypes { get; } = [];

    public void AddBaseTypes(params Type[] types)
    {
        BaseTypes.AddRange(types);
    }
}
