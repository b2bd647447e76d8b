/*
 * List input for materials, with no filter beyond paging and sorting.
 */
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.MaterialManagement.Materials.Dtos;

public class CpmMaterialPagedAndSortedResultRequestDto : PagedAndSortedResultRequestDto
{
}
