/*
 * List input for inventory details; a set MaterialId keeps only that material's details.
 */
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.MaterialManagement.Records.Dtos;

public class MaterialInventoryDetailGetListInput : PagedAndSortedResultRequestDto
{
    public Guid? MaterialId { get; set; }
}
