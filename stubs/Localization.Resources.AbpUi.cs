// Stands in here for the ABP package Volo.Abp.UI: its resource of shared UI texts, which holds none here.
namespace Localization.Resources.AbpUi;

public class AbpUiResource
{
}
