using System.Net.Http.Json;
using System.Text.Json;
using Xunit;

namespace Zalvotia.Ics.MaterialManagement.Tests;

internal static class HttpClientExtensions
{
    public const string MaterialsUrl = "/api/ics/material-management/materials/material";

    public static async Task<JsonElement> SendJsonAsync(this HttpClient client, HttpMethod method, string url, object body = null)
    {
        var response = await client.SendAsync(new HttpRequestMessage(method, url) { Content = body == null ? null : JsonContent.Create(body) });
        var text = await response.Content.ReadAsStringAsync();
        Assert.True(response.IsSuccessStatusCode, $"{method} {url}: {(int)response.StatusCode} {text}");
        return text.Length == 0 ? default : JsonDocument.Parse(text).RootElement;
    }

    public static Task<JsonElement> GetJsonAsync(this HttpClient client, string url) => client.SendJsonAsync(HttpMethod.Get, url);

    public static Task<JsonElement> PostJsonAsync(this HttpClient client, string url, object body) => client.SendJsonAsync(HttpMethod.Post, url, body);

    public static async Task<Guid> CreateMaterialAsync(this HttpClient client, string code, double count = 0, double alarmCount = 0, string supplier = null)
    {
        var material = await client.PostJsonAsync(MaterialsUrl, new
        {
            code, name = $"{code} name", count, alarmCount, supplier = supplier == null ? null : new { name = supplier }
        });
        return material.GetProperty("id").GetGuid();
    }

    public static double Number(this JsonElement element, string name) => element.GetProperty(name).GetDouble();
}
