/*
 * Output shape of a material. It mirrors the entity field by field, with the supplier as a
 * SupplierDto, so Mapster can map it by matching names.
 */
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.MaterialManagement.Materials.Dtos;

public class CpmMaterialDto : EntityDto<Guid>
{
    public string Code { get; set; }

    public string Name { get; set; }

    public string Model { get; set; }

    public string Unit { get; set; }

    public double Price { get; set; }

    public SupplierDto Supplier { get; set; }

    public string Manufacturer { get; set; }

    public string Agent { get; set; }

    public double Count { get; set; }

    public double AlarmCount { get; set; }
}
