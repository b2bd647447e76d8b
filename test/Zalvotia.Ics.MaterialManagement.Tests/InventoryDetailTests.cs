/*
 * Exercises the inventory detail endpoints end to end: three details are posted, two of them for
 * one material, the list is filtered by MaterialId, and one detail is updated, deleted and then
 * must answer 404.
 */
using System.Net;
using Xunit;

namespace Zalvotia.Ics.MaterialManagement.Tests;

public class InventoryDetailTests(MaterialManagementFactory factory) : MaterialManagementTestBase(factory)
{
    private const string Details = "/api/ics/material-management/materials/inventory-detail";

    [Fact]
    public async Task Details_are_listed_by_material_updated_and_deleted()
    {
        // Plain GUIDs are used, with no material created first.
        var material = Guid.NewGuid();
        var detail = await PostAsync(Details, new { materialId = material, count = 1 });
        await PostAsync(Details, new { materialId = material, count = 2 });
        await PostAsync(Details, new { materialId = Guid.NewGuid(), count = 3 });
        // The third detail has a different material, so a totalCount of 2 shows the filter
        // applies.
        Assert.Equal(2, Number(await GetAsync($"{Details}?MaterialId={material}"), "totalCount"));

        await PutAsync($"{Details}/{detail}", new { materialId = material, count = 5 });
        Assert.Equal(5, Number(await GetAsync($"{Details}/{detail}"), "count"));
        await DeleteAsync($"{Details}/{detail}");
        Assert.Equal(HttpStatusCode.NotFound, (await SendAsync(HttpMethod.Get, $"{Details}/{detail}")).StatusCode);
    }
}
