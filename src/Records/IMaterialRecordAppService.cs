/*
 * Contract for material record CRUD, plus marking a record as checked and pass-rate statistics
 * over checked records, grouped by supplier or by material.
 */
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Zalvotia.Ics.MaterialManagement.Records.Dtos;

namespace Zalvotia.Ics.MaterialManagement.Records;

public interface IMaterialRecordAppService : ICrudAppService<MaterialRecordDto, Guid,
    MaterialRecordGetListInput, CreateMaterialRecordDto, UpdateMaterialRecordDto>
{
    Task<MaterialRecordDto> CheckAsync(Guid id, CheckMaterialRecordDto input);

    Task<ListResultDto<MaterialRecordSupplierRateDto>> GetSupplierRateAsync();

    Task<ListResultDto<MaterialRecordMaterialRateDto>> GetMaterialRateAsync();
}
