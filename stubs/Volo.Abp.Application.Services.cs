// Stands in here for the ABP packages Volo.Abp.Ddd.Application(.Contracts): app services on EF Core.
using System.Linq.Dynamic.Core;
using Mapster;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Domain.Entities;

namespace Volo.Abp.Application.Services;

public interface IApplicationService : IRemoteService
{
}

public interface IReadOnlyAppService<TDto, TKey, TGetListInput> : IApplicationService
{
    Task<TDto> GetAsync(TKey id);

    Task<PagedResultDto<TDto>> GetListAsync(TGetListInput input);
}

public interface ICrudAppService<TDto, TKey, TGetListInput, TCreate, TUpdate>
    : IReadOnlyAppService<TDto, TKey, TGetListInput>
{
    Task<TDto> CreateAsync(TCreate input);

    Task<TDto> UpdateAsync(TKey id, TUpdate input);

    Task DeleteAsync(TKey id);
}

public abstract class ReadOnlyAppService<TEntity, TDto, TKey, TGetListInput>
    : IReadOnlyAppService<TDto, TKey, TGetListInput>, ITransientDependency
    where TEntity : Entity<TKey>
    where TGetListInput : PagedAndSortedResultRequestDto
{
    protected ReadOnlyAppService(DbContext dbContext)
    {
        DbContext = dbContext;
    }

    protected DbContext DbContext { get; }

    public virtual async Task<TDto> GetAsync(TKey id)
    {
        return (await GetEntityAsync(id)).Adapt<TDto>();
    }

    public virtual async Task<PagedResultDto<TDto>> GetListAsync(TGetListInput input)
    {
        var query = CreateFilteredQuery(input);
        var totalCount = await query.CountAsync();
        var entities = await query
            .OrderBy(string.IsNullOrWhiteSpace(input.Sorting) ? "Id" : input.Sorting)
            .Skip(input.SkipCount)
            .Take(input.MaxResultCount)
            .ToListAsync();
        return new PagedResultDto<TDto>(totalCount, entities.Adapt<List<TDto>>());
    }

    protected virtual IQueryable<TEntity> CreateFilteredQuery(TGetListInput input)
    {
        return DbContext.Set<TEntity>();
    }

    protected async Task<TEntity> GetEntityAsync(TKey id)
    {
        return await DbContext.Set<TEntity>().FindAsync(id) ?? throw new EntityNotFoundException(typeof(TEntity), id);
    }
}

public abstract class CrudAppService<TEntity, TDto, TKey, TGetListInput, TCreate, TUpdate>
    : ReadOnlyAppService<TEntity, TDto, TKey, TGetListInput>,
        ICrudAppService<TDto, TKey, TGetListInput, TCreate, TUpdate>
    where TEntity : Entity<TKey>
    where TGetListInput : PagedAndSortedResultRequestDto
{
    protected CrudAppService(DbContext dbContext) : base(dbContext)
    {
    }

    public virtual async Task<TDto> CreateAsync(TCreate input)
    {
        // No id is set here, while ABP's CrudAppService assigns new Guid ids itself; here EF Core
        // generates the Guid key on Add.
        var entity = input.Adapt<TEntity>();
        DbContext.Add(entity);
        await DbContext.SaveChangesAsync();
        return entity.Adapt<TDto>();
    }

    public virtual async Task<TDto> UpdateAsync(TKey id, TUpdate input)
    {
        var entity = await GetEntityAsync(id);
        input.Adapt(entity);
        await DbContext.SaveChangesAsync();
        return entity.Adapt<TDto>();
    }

    public virtual async Task DeleteAsync(TKey id)
    {
        // A missing id throws here, while ABP deletes by id through its repository, which returns
        // without error.
        DbContext.Remove(await GetEntityAsync(id));
        await DbContext.SaveChangesAsync();
    }
}
