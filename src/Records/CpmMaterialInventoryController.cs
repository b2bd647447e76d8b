/*
 * Serves material inventory records at the records/inventory route and forwards create, update,
 * delete, get and paged-list calls one-to-one to the injected application service.
 */
using Zalvotia.Ics.MaterialManagement.Records.Dtos;
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.MaterialManagement.Localization;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.DependencyInjection;
using Microsoft.AspNetCore.Mvc;

namespace Zalvotia.Ics.MaterialManagement.Records;

[RemoteService(Name = "MaterialManagement")]
[Route("/api/ics/material-management/records/inventory")]
public class CpmMaterialInventoryController : MaterialManagementController, ICpmMaterialInventoryAppService
{
    private readonly ICpmMaterialInventoryAppService _service;

    public CpmMaterialInventoryController(ICpmMaterialInventoryAppService service)
    {
        _service = service;
    }

    /// <summary>
    /// Create and update both accept CreateUpdateCpmMaterialInventoryDto, so a field added to that
    /// DTO affects both endpoints.
    /// </summary>
    [HttpPost]
    [Route("")]
    public virtual Task<CpmMaterialInventoryDto> CreateAsync(CreateUpdateCpmMaterialInventoryDto input)
    {
        return _service.CreateAsync(input);
    }

    /// <summary>
    /// The path id is passed to the service separately from the DTO.
    /// </summary>
    [HttpPut]
    [Route("{id}")]
    public virtual Task<CpmMaterialInventoryDto> UpdateAsync(Guid id, CreateUpdateCpmMaterialInventoryDto input)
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
    public virtual Task<CpmMaterialInventoryDto> GetAsync(Guid id)
    {
        return _service.GetAsync(id);
    }

    /// <summary>
    /// Filtering and paging arguments arrive in CpmMaterialInventoryGetListInput, not in a
    /// paged-and-sorted request DTO like the material controllers use.
    /// </summary>
    [HttpGet]
    [Route("")]
    public virtual Task<PagedResultDto<CpmMaterialInventoryDto>> GetListAsync(CpmMaterialInventoryGetListInput input)
    {
        return _service.GetListAsync(input);
    }
}
