/*
 * List input for stock movements; a set MaterialId keeps only that material's movements.
 */
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.MaterialManagement.Records.Dtos;

public class CpmMaterialInventoryGetListInput : PagedAndSortedResultRequestDto
{
    public Guid? MaterialId { get; set; }
}
