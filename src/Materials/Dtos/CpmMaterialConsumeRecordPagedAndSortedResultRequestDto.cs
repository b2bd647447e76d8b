/*
 * List input for consume records: paging, sorting and an optional material id.
 */
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.MaterialManagement.Materials.Dtos;

public class CpmMaterialConsumeRecordPagedAndSortedResultRequestDto : PagedAndSortedResultRequestDto
{
    public Guid? MaterialId { get; set; }
}
