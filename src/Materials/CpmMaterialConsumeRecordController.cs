/*
 * Maps create, update, delete, single-record and paged-list operations on material consume records
 * to HTTP verbs under one route. Every action forwards its arguments to the injected application
 * service and returns that service's task without awaiting it, so validation, persistence and
 * mapping all happen in the service.
 */
using System;
using Zalvotia.Ics.MaterialManagement.Materials.Dtos;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Zalvotia.Ics.MaterialManagement.Localization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Volo.Abp.DependencyInjection;

namespace Zalvotia.Ics.MaterialManagement.Materials;

/// <summary>
/// Create and update take separate DTOs, unlike the stock-record controller which shares one.
/// </summary>
// Kept out of routing: Records/MaterialConsumeRecordController serves the same route.
[NonController]
[RemoteService(Name = "MaterialManagement")]
[Route("/api/ics/material-management/materials/consume-record")]
public class CpmMaterialConsumeRecordController : MaterialManagementController, ICpmMaterialConsumeRecordAppService
{
    /// <summary>
    /// Implementation of the same interface this controller exposes; all five actions delegate to
    /// it.
    /// </summary>
    private readonly ICpmMaterialConsumeRecordAppService _service;

    public CpmMaterialConsumeRecordController(ICpmMaterialConsumeRecordAppService service)
    {
        _service = service;
    }

    [HttpPost]
    [Route("")]
    public virtual Task<CpmMaterialConsumeRecordDto> CreateAsync(CreateCpmMaterialConsumeRecordDto input)
    {
        return _service.CreateAsync(input);
    }

    /// <summary>
    /// The id comes from the URL segment, while the record fields come from the update DTO, which
    /// is separate from the create DTO.
    /// </summary>
    [HttpPut]
    [Route("{id}")]
    public virtual Task<CpmMaterialConsumeRecordDto> UpdateAsync(Guid id, UpdateCpmMaterialConsumeRecordDto input)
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
    public virtual Task<CpmMaterialConsumeRecordDto> GetAsync(Guid id)
    {
        return _service.GetAsync(id);
    }

    /// <summary>
    /// Same empty route as CreateAsync; the HTTP verb alone decides between listing and creating.
    /// </summary>
    [HttpGet]
    [Route("")]
    public virtual Task<PagedResultDto<CpmMaterialConsumeRecordDto>> GetListAsync(CpmMaterialConsumeRecordPagedAndSortedResultRequestDto input)
    {
        return _service.GetListAsync(input);
    }
}
