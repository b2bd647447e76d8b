// Stands in here for the ABP package Volo.Abp.UI: its resource, with no texts here.
namespace Localization.Resources.AbpUi;

public class AbpUiResource
{
}
