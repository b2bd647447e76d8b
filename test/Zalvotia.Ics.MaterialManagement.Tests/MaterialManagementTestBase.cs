/*
 * Gives each test class one shared factory through xUnit's class fixture, so each class gets its
 * own database, plus an HttpClient and JSON request helpers. SucceedAsync asserts a success
 * status, shows the URL and body on failure, and parses the body. The Get, Post, Put and Delete
 * helpers build on it, and PostAsync returns only the new entity's id. CreateMaterialAsync posts a
 * material with count 4, which other tests build on.
 */
using System.Net.Http.Json;
using System.Text.Json;
using Xunit;

namespace Zalvotia.Ics.MaterialManagement.Tests;

public abstract class MaterialManagementTestBase(MaterialManagementFactory factory) : IClassFixture<MaterialManagementFactory>
{
    protected const string MaterialsUrl = "/api/ics/material-management/materials/material";
    private readonly HttpClient _client = factory.CreateClient();

    protected async Task<HttpResponseMessage> SendAsync(HttpMethod method, string url, object body = null) =>
        await _client.SendAsync(new HttpRequestMessage(method, url) { Content = body == null ? null : JsonContent.Create(body) });

    protected async Task<JsonElement> SucceedAsync(HttpMethod method, string url, object body = null)
    {
        var response = await SendAsync(method, url, body);
        var text = await response.Content.ReadAsStringAsync();
        Assert.True(response.IsSuccessStatusCode, $"{url}: {text}");
        // An empty body gives a default JsonElement instead of a parse error.
        return text.Length == 0 ? default : JsonDocument.Parse(text).RootElement;
    }

    protected Task<JsonElement> GetAsync(string url) => SucceedAsync(HttpMethod.Get, url);

    protected async Task<JsonElement> PostAsync(string url, object body) => (await SucceedAsync(HttpMethod.Post, url, body)).GetProperty("id");

    protected Task<JsonElement> PutAsync(string url, object body) => SucceedAsync(HttpMethod.Put, url, body);

    protected Task<JsonElement> DeleteAsync(string url) => SucceedAsync(HttpMethod.Delete, url);

    protected async Task<Guid> CreateMaterialAsync(string code, double alarmCount = 0, string supplier = null) =>
        (await PostAsync(MaterialsUrl, new { code, name = $"{code} name", count = 4, alarmCount, supplier = new { name = supplier } })).GetGuid();

    protected static double Number(JsonElement element, string name) => element.GetProperty(name).GetDouble();
}
