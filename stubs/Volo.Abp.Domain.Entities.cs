// Stands in here for the ABP package Volo.Abp.Ddd.Domain.

namespace Volo.Abp.Domain.Entities;

public abstract class Entity<TKey>
{
    public virtual TKey Id { get; protected set; }
}

public class EntityNotFoundException : AbpException
{
    public EntityNotFoundException(Type entityType, object id)
        : base($"There is no {entityType.Name} with id {id}.")
    {
    }
}
