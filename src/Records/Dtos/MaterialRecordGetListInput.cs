/*
 * List input for material records; a set MaterialId keeps only that material's records.
 */
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.MaterialManagement.Records.Dtos;

public class MaterialRecordGetListInput : PagedAndSortedResultRequestDto
{
    public Guid? MaterialId { get; set; }
}
