/*
 * Tests material records: one record's create, update, check and delete, then the qualification
 * rates reported per supplier and per material. A record counts as checked only after a POST to
 * its check route with isQualified.
 */
using System.Net;
using Xunit;

namespace Zalvotia.Ics.MaterialManagement.Tests;

public class MaterialRecordTests(MaterialManagementFactory factory) : MaterialManagementTestBase(factory)
{
    private const string Records = "/api/ics/material-management/materials/record";

    [Fact]
    public async Task Records_are_created_updated_checked_and_deleted()
    {
        var material = await CreateMaterialAsync("R-1", supplier: "S0");
        var record = await PostAsync(Records, new { materialId = material, count = 5 });
        await PutAsync($"{Records}/{record}", new { materialId = material, count = 6 });
        await SucceedAsync(HttpMethod.Post, $"{Records}/{record}/check", new { isQualified = true });
        var list = await GetAsync($"{Records}?MaterialId={material}");
        // The list is matched as raw JSON text, so property order and spelling matter. Count 6
        // shows the update replaced the posted 5, and the check set both flags.
        Assert.Contains($"\"totalCount\":1,\"items\":[{{\"materialId\":\"{material}\",\"count\":6,\"isChecked\":true,\"isQualified\":true", $"{list}");

        await DeleteAsync($"{Records}/{record}");
        // Once the record is deleted, the check route on its id must answer 404.
        Assert.Equal(HttpStatusCode.NotFound, (await SendAsync(HttpMethod.Post, $"{Records}/{record}/check", new { })).StatusCode);
    }

    [Fact]
    public async Task Rates_count_only_checked_records_by_supplier_and_by_material()
    {
        // Supplier names differ from S0 in the other test, which shares this class's database, so
        // its record stays out of these rates.
        var a = await CreateMaterialAsync("R-A", supplier: "S1");
        var b = await CreateMaterialAsync("R-B", supplier: "S2");
        // R-A gets two qualified, one unqualified and one record that is posted but never checked.
        // R-B gets two qualified.
        foreach (var (material, isQualified) in new (Guid, bool?)[] { (a, true), (a, true), (a, false), (a, null), (b, true), (b, true) })
        {
            var record = await PostAsync(Records, new { materialId = material, count = 1 });
            if (isQualified != null)
            {
                await SucceedAsync(HttpMethod.Post, $"{Records}/{record}/check", new { isQualified });
            }
        }

        var suppliers = $"{await GetAsync($"{Records}/supplier-rate")}";
        // For S1 the unchecked record is left out: checkedCount 3, qualifiedCount 2, rate 2/3 =
        // 0.6666666666666666. S2 gives 2 of 2 = 1, written without a decimal point.
        Assert.Contains("{\"supplierName\":\"S1\",\"checkedCount\":3,\"qualifiedCount\":2,\"rate\":0.6666666666666666}", suppliers);
        Assert.Contains("{\"supplierName\":\"S2\",\"checkedCount\":2,\"qualifiedCount\":2,\"rate\":1}", suppliers);
        var materials = $"{await GetAsync($"{Records}/material-rate")}";
        // Each text starts at the material id, so the property before it is not pinned. The counts
        // equal the supplier ones because each material has its own supplier.
        Assert.Contains($"\"{a}\",\"materialName\":\"R-A name\",\"checkedCount\":3,\"qualifiedCount\":2,\"rate\":0.6666666666666666}}", materials);
        Assert.Contains($"\"{b}\",\"materialName\":\"R-B name\",\"checkedCount\":2,\"qualifiedCount\":2,\"rate\":1}}", materials);
    }
}
