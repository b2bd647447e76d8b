/*
 * Gives read-only REST access to stock-count alarm records. Only fetch-by-id and a paged list are
 * exposed, so alarms cannot be created or changed through this route. Both calls go to the
 * injected alarm record app service.
 */
using Zalvotia.Ics.MaterialManagement.Records.Dtos;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.MaterialManagement.Records;

[RemoteService(Name = "MaterialManagement")]
[Route("/api/ics/material-management/materials/count-alarm-record")]
public class MaterialCountAlarmRecordController : MaterialManagementController, IMaterialCountAlarmRecordAppService
{
    private readonly IMaterialCountAlarmRecordAppService _service;

    public MaterialCountAlarmRecordController(IMaterialCountAlarmRecordAppService service)
    {
        _service = service;
    }

    [HttpGet]
    [Route("{id}")]
    public virtual Task<MaterialCountAlarmRecordDto> GetAsync(Guid id)
    {
        return _service.GetAsync(id);
    }

    /// <summary>
    /// Returns one page of alarms together with the total count, since PagedResultDto carries both.
    /// </summary>
    [HttpGet]
    [Route("")]
    public virtual Task<PagedResultDto<MaterialCountAlarmRecordDto>> GetListAsync(MaterialCountAlarmRecordGetListInput input)
    {
        return _service.GetListAsync(input);
    }
}
