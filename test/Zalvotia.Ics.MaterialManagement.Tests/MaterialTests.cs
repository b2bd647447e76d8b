/*
 * Covers material create, list, update and delete through the HTTP API, and the 400 response for
 * an empty name.
 */
using System.Net;
using Xunit;

namespace Zalvotia.Ics.MaterialManagement.Tests;

public class MaterialTests(MaterialManagementFactory factory) : MaterialManagementTestBase(factory)
{
    [Fact]
    public async Task Materials_are_created_listed_updated_and_deleted()
    {
        var bolt = await CreateMaterialAsync("B-1", supplier: "Acme");
        await CreateMaterialAsync("A-1");
        // Sorting by Code descending with one result per page returns B-1, while totalCount still
        // counts both materials.
        var page = await GetAsync($"{MaterialsUrl}?Sorting=Code desc&MaxResultCount=1");
        Assert.Equal((2, "B-1"), (Number(page, "totalCount"), page.GetProperty("items")[0].GetProperty("code").GetString()));
        // /all must hold exactly these two codes in ascending order. This holds because the class
        // has its own database and the other test here is rejected before adding anything.
        var all = (await GetAsync($"{MaterialsUrl}/all")).GetProperty("items").EnumerateArray();
        Assert.Equal(["A-1", "B-1"], all.Select(material => material.GetProperty("code").GetString()));

        // The update sends neither count nor alarmCount; only name and supplier are checked
        // afterwards.
        await PutAsync($"{MaterialsUrl}/{bolt}", new { code = "B-1", name = "Bolt", supplier = new { name = "Best" } });
        var got = $"{await GetAsync($"{MaterialsUrl}/{bolt}")}";
        Assert.Contains("\"name\":\"Bolt\"", got);
        Assert.Contains("\"supplier\":{\"name\":\"Best\"}", got);
        await DeleteAsync($"{MaterialsUrl}/{bolt}");
        Assert.Equal(HttpStatusCode.NotFound, (await SendAsync(HttpMethod.Get, $"{MaterialsUrl}/{bolt}")).StatusCode);
    }

    [Fact]
    public async Task An_empty_name_answers_400_with_the_error()
    {
        var empty = await SendAsync(HttpMethod.Post, MaterialsUrl, new { code = "C-1", name = "" });
        Assert.Equal(HttpStatusCode.BadRequest, empty.StatusCode);
        // The body only has to mention the Name field somewhere.
        Assert.Contains("Name", await empty.Content.ReadAsStringAsync());
    }
}
