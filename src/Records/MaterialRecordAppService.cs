/*
 * CRUD service for material records, plus a check step and pass-rate reports. CheckAsync marks one
 * record as checked, with a pass flag and the local time. Each report loads the checked records
 * joined to their materials and groups them in memory by supplier name or by material. Each group
 * becomes a set of counts and a rate. Creating or editing records never touches material stock.
 */
using Mapster;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Zalvotia.Ics.MaterialManagement.EntityFrameworkCore;
using Zalvotia.Ics.MaterialManagement.Materials;
using Zalvotia.Ics.MaterialManagement.Records.Dtos;

namespace Zalvotia.Ics.MaterialManagement.Records;

public class MaterialRecordAppService
    : CrudAppService<MaterialRecord, MaterialRecordDto, Guid, MaterialRecordGetListInput,
        CreateMaterialRecordDto, UpdateMaterialRecordDto>, IMaterialRecordAppService
{
    public MaterialRecordAppService(MaterialManagementDbContext dbContext) : base(dbContext)
    {
    }

    public virtual async Task<MaterialRecordDto> CheckAsync(Guid id, CheckMaterialRecordDto input)
    {
        var record = await GetEntityAsync(id);
        // A second check overwrites IsQualified and CheckTime.
        record.IsChecked = true;
        record.IsQualified = input.IsQualified;
        record.CheckTime = DateTime.Now;
        await DbContext.SaveChangesAsync();
        return record.Adapt<MaterialRecordDto>();
    }

    public virtual async Task<ListResultDto<MaterialRecordSupplierRateDto>> GetSupplierRateAsync()
    {
        // Materials without a supplier give a null key, so they form one group whose SupplierName
        // is null.
        var groups = await GroupCheckedRecordsAsync(material => material.Supplier?.Name);
        return new(groups.Select(group => new MaterialRecordSupplierRateDto
        {
            SupplierName = group.Key,
            CheckedCount = group.Count(),
            QualifiedCount = group.Count(isQualified => isQualified),
            Rate = group.Average(isQualified => isQualified ? 1d : 0d)
        }).ToList());
    }

    public virtual async Task<ListResultDto<MaterialRecordMaterialRateDto>> GetMaterialRateAsync()
    {
        // Keys are the joined material objects. This tracking query returns one object per
        // material id, so each material forms one group.
        var groups = await GroupCheckedRecordsAsync(material => material);
        return new(groups.Select(group => new MaterialRecordMaterialRateDto
        {
            MaterialId = group.Key.Id,
            MaterialName = group.Key.Name,
            CheckedCount = group.Count(),
            QualifiedCount = group.Count(isQualified => isQualified),
            Rate = group.Average(isQualified => isQualified ? 1d : 0d)
        }).ToList());
    }

    protected override IQueryable<MaterialRecord> CreateFilteredQuery(MaterialRecordGetListInput input)
    {
        return base.CreateFilteredQuery(input)
            .Where(record => input.MaterialId == null || record.MaterialId == input.MaterialId);
    }

    /// <summary>
    /// One query loads every checked record joined to its material, keeping only the material and
    /// the pass flag. Records whose material is gone drop out of the inner join. Grouping runs in
    /// memory because keySelector is a compiled delegate that EF Core cannot translate.
    /// </summary>
    private async Task<List<IGrouping<TKey, bool>>> GroupCheckedRecordsAsync<TKey>(Func<CpmMaterial, TKey> keySelector)
    {
        var rows = await DbContext.Set<MaterialRecord>()
            .Where(record => record.IsChecked)
            .Join(DbContext.Set<CpmMaterial>(), record => record.MaterialId, material => material.Id,
                (record, material) => new { material, record.IsQualified })
            .ToListAsync();
        return rows.GroupBy(row => keySelector(row.material), row => row.IsQualified).ToList();
    }
}
