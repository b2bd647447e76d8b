/*
 * Exposes material consumption records over REST. It implements the same app service interface and
 * hands each call unchanged to the injected service, so all behavior beyond routing lives in that
 * service. POST and GET on the base route create and list records. PUT, DELETE and GET with an id
 * segment update, remove and fetch one record.
 */
using Zalvotia.Ics.MaterialManagement.Records.Dtos;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.MaterialManagement.Records;

/// <summary>
/// The remote service name puts these endpoints in the same MaterialManagement group as the
/// module's other controllers.
/// </summary>
[RemoteService(Name = "MaterialManagement")]
[Route("/api/ics/material-management/materials/consume-record")]
public class MaterialConsumeRecordController : MaterialManagementController, IMaterialConsumeRecordAppService
{
    /// <summary>
    /// Supplied by dependency injection. Every action returns this service's task directly without
    /// awaiting it.
    /// </summary>
    private readonly IMaterialConsumeRecordAppService _service;

    public MaterialConsumeRecordController(IMaterialConsumeRecordAppService service)
    {
        _service = service;
    }

    [HttpPost]
    [Route("")]
    public virtual Task<MaterialConsumeRecordDto> CreateAsync(CreateMaterialConsumeRecordDto input)
    {
        return _service.CreateAsync(input);
    }

    [HttpPut]
    [Route("{id}")]
    public virtual Task<MaterialConsumeRecordDto> UpdateAsync(Guid id, UpdateMaterialConsumeRecordDto input)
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
    public virtual Task<MaterialConsumeRecordDto> GetAsync(Guid id)
    {
        return _service.GetAsync(id);
    }

    /// <summary>
    /// For this GET, the filter and paging values are bound from the query string into the input
    /// object.
    /// </summary>
    [HttpGet]
    [Route("")]
    public virtual Task<PagedResultDto<MaterialConsumeRecordDto>> GetListAsync(MaterialConsumeRecordGetListInput input)
    {
        return _service.GetListAsync(input);
    }
}
