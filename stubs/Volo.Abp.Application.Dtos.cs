// Stands in here for the ABP package Volo.Abp.Ddd.Application.Contracts.

namespace Volo.Abp.Application.Dtos;

public class EntityDto<TKey>
{
    public TKey Id { get; set; }
}

public class ListResultDto<T>
{
    public ListResultDto(IReadOnlyList<T> items)
    {
        Items = items;
    }

    public IReadOnlyList<T> Items { get; set; }
}

public class PagedResultDto<T> : ListResultDto<T>
{
    public PagedResultDto(long totalCount, IReadOnlyList<T> items) : base(items)
    {
        TotalCount = totalCount;
    }

    public long TotalCount { get; set; }
}

public class PagedAndSortedResultRequestDto
{
    public int SkipCount { get; set; }

    /// <summary>
    /// Unlike ABP's, this value has no range check and no upper cap.
    /// </summary>
    public int MaxResultCount { get; set; } = 10;

    public string Sorting { get; set; }
}
