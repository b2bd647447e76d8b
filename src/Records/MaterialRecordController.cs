/*
 * Exposes material records over REST: the usual CRUD actions, a check action on a single record
 * and two aggregate rate reports. Every action hands its arguments unchanged to the injected
 * material record app service. Literal segments such as supplier-rate take precedence over the
 * {id} parameter in routing, so those report URLs never clash with fetching a record by id.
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
[Route("/api/ics/material-management/materials/record")]
public class MaterialRecordController : MaterialManagementController, IMaterialRecordAppService
{
    private readonly IMaterialRecordAppService _service;

    public MaterialRecordController(IMaterialRecordAppService service)
    {
        _service = service;
    }

    [HttpPost]
    [Route("")]
    public virtual Task<MaterialRecordDto> CreateAsync(CreateMaterialRecordDto input)
    {
        return _service.CreateAsync(input);
    }

    [HttpPut]
    [Route("{id}")]
    public virtual Task<MaterialRecordDto> UpdateAsync(Guid id, UpdateMaterialRecordDto input)
    {
        return _service.UpdateAsync(id, input);
    }

    [HttpDelete]
    [Route("{id}")]
    public virtual Task DeleteAsync(Guid id)
    {
        return _service.DeleteAsync(id);
    }

    [HttpGet]
    [Route("{id}")]
    public virtual Task<MaterialRecordDto> GetAsync(Guid id)
    {
        return _service.GetAsync(id);
    }

    [HttpGet]
    [Route("")]
    public virtual Task<PagedResultDto<MaterialRecordDto>> GetListAsync(MaterialRecordGetListInput input)
    {
        return _service.GetListAsync(input);
    }

    /// <summary>
    /// Check is a POST on a sub-path of one record. It takes an input DTO and returns the record
    /// after the service has applied the check.
    /// </summary>
    [HttpPost]
    [Route("{id}/check")]
    public virtual Task<MaterialRecordDto> CheckAsync(Guid id, CheckMaterialRecordDto input)
    {
        return _service.CheckAsync(id, input);
    }

    /// <summary>
    /// Takes no parameters and returns an unpaged list. Unlike the other actions, this action and
    /// the next are not virtual, so a derived controller cannot override them.
    /// </summary>
    [HttpGet]
    [Route("supplier-rate")]
    public Task<ListResultDto<MaterialRecordSupplierRateDto>> GetSupplierRateAsync()
    {
        return _service.GetSupplierRateAsync();
    }

    [HttpGet]
    [Route("material-rate")]
    public Task<ListResultDto<MaterialRecordMaterialRateDto>> GetMaterialRateAsync()
    {
        return _service.GetMaterialRateAsync();
    }
}
