/*
 * Publishes inventory detail records as a full CRUD resource. Each action passes straight through
 * to the injected inventory detail app service, and the DTOs that service returns go back to the
 * caller.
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
/// The three id routes share one template and differ only by HTTP verb, so PUT, DELETE and GET on
/// the same URL reach different actions.
/// </summary>
[RemoteService(Name = "MaterialManagement")]
[Route("/api/ics/material-management/materials/inventory-detail")]
public class MaterialInventoryDetailController : MaterialManagementController, IMaterialInventoryDetailAppService
{
    private readonly IMaterialInventoryDetailAppService _service;

    public MaterialInventoryDetailController(IMaterialInventoryDetailAppService service)
    {
        _service = service;
    }

    /// <summary>
    /// Creation returns the stored record as a DTO rather than only its id.
    /// </summary>
    [HttpPost]
    [Route("")]
    public virtual Task<MaterialInventoryDetailDto> CreateAsync(CreateMaterialInventoryDetailDto input)
    {
        return _service.CreateAsync(input);
    }

    /// <summary>
    /// The id comes from the URL segment and is passed with the input, so the service knows which
    /// record to change.
    /// </summary>
    [HttpPut]
    [Route("{id}")]
    public virtual Task<MaterialInventoryDetailDto> UpdateAsync(Guid id, UpdateMaterialInventoryDetailDto input)
    {
        return _service.UpdateAsync(id, input);
    }

    [HttpDelete]
    [Route("{id}")]
    public virtual Task DeleteAsync(Guid id)
    {
        // No body is returned. What happens for an unknown id is decided by the service.
        return _service.DeleteAsync(id);
    }

    [HttpGet]
    [Route("{id}")]
    public virtual Task<MaterialInventoryDetailDto> GetAsync(Guid id)
    {
        return _service.GetAsync(id);
    }

    [HttpGet]
    [Route("")]
    public virtual Task<PagedResultDto<MaterialInventoryDetailDto>> GetListAsync(MaterialInventoryDetailGetListInput input)
    {
        return _service.GetListAsync(input);
    }
}
