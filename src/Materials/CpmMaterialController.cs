/*
 * Publishes the material catalogue over HTTP: the usual create, update, delete, get and paged-list
 * actions plus an unpaged list of every material. Each action returns the injected application
 * service's task unchanged.
 */
using System;
using Zalvotia.Ics.MaterialManagement.Materials.Dtos;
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

[RemoteService(Name = "MaterialManagement")]
[Route("/api/ics/material-management/materials/material")]
public class CpmMaterialController : MaterialManagementController, ICpmMaterialAppService
{
    /// <summary>
    /// All six actions forward here; the controller adds only routing.
    /// </summary>
    private readonly ICpmMaterialAppService _service;

    public CpmMaterialController(ICpmMaterialAppService service)
    {
        _service = service;
    }

    [HttpPost]
    [Route("")]
    public virtual Task<CpmMaterialDto> CreateAsync(CreateCpmMaterialDto input)
    {
        return _service.CreateAsync(input);
    }

    [HttpPut]
    [Route("{id}")]
    public virtual Task<CpmMaterialDto> UpdateAsync(Guid id, UpdateCpmMaterialDto input)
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
    public virtual Task<CpmMaterialDto> GetAsync(Guid id)
    {
        return _service.GetAsync(id);
    }

    [HttpGet]
    [Route("")]
    public virtual Task<PagedResultDto<CpmMaterialDto>> GetListAsync(CpmMaterialPagedAndSortedResultRequestDto input)
    {
        return _service.GetListAsync(input);
    }

    /// <summary>
    /// Routing prefers the literal "all" segment over the "{id}" template, so a GET on .../all
    /// reaches this action rather than GetAsync.
    /// </summary>
    [HttpGet]
    [Route("all")]
    public Task<ListResultDto<CpmMaterialDto>> GetAllListAsync()
    {
        // Returns a ListResultDto with no paging; ExcelController uses the same service call to
        // fill its template.
        return _service.GetAllListAsync();
    }
}
