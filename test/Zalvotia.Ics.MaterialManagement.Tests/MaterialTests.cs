using System.Net;
using System.Net.Http.Json;
using Xunit;
using static Zalvotia.Ics.MaterialManagement.Tests.HttpClientExtensions;

namespace Zalvotia.Ics.MaterialManagement.Tests;

public class MaterialTests(MaterialManagementFactory factory) : IClassFixture<MaterialManagementFactory>
{
    private readonly HttpClient _client = factory.CreateClient();

    [Fact]
    public async Task Materials_are_created_listed_updated_and_deleted()
    {
        var bolt = await _client.CreateMaterialAsync("B-1", supplier: "Acme");
        await _client.CreateMaterialAsync("A-1");

        var got = await _client.GetJsonAsync($"{MaterialsUrl}/{bolt}");
        Assert.Equal("Acme", got.GetProperty("supplier").GetProperty("name").GetString());
        var page = await _client.GetJsonAsync($"{MaterialsUrl}?Sorting=Code desc&MaxResultCount=1");
        Assert.Equal(2, page.GetProperty("totalCount").GetInt32());
        Assert.Equal(bolt, page.GetProperty("items").EnumerateArray().Single().GetProperty("id").GetGuid());
        var all = await _client.GetJsonAsync($"{MaterialsUrl}/all");
        Assert.Equal(["A-1", "B-1"], all.GetProperty("items").EnumerateArray().Select(item => item.GetProperty("code").GetString()));

        await _client.SendJsonAsync(HttpMethod.Put, $"{MaterialsUrl}/{bolt}", new { code = "B-1", name = "Bolt", price = 2.5 });
        got = await _client.GetJsonAsync($"{MaterialsUrl}/{bolt}");
        Assert.Equal("Bolt", got.GetProperty("name").GetString());
        Assert.Equal(2.5, got.Number("price"));

        await _client.SendJsonAsync(HttpMethod.Delete, $"{MaterialsUrl}/{bolt}");
        Assert.Equal(HttpStatusCode.NotFound, (await _client.GetAsync($"{MaterialsUrl}/{bolt}")).StatusCode);
    }

    [Fact]
    public async Task Unknown_id_answers_404_and_an_empty_name_400()
    {
        Assert.Equal(HttpStatusCode.NotFound, (await _client.GetAsync($"{MaterialsUrl}/{Guid.NewGuid()}")).StatusCode);
        var empty = await _client.PostAsJsonAsync(MaterialsUrl, new { code = "C-1", name = "" });
        Assert.Equal(HttpStatusCode.BadRequest, empty.StatusCode);
        Assert.Contains("Name", await empty.Content.ReadAsStringAsync());
    }
}
