/*
 * Checks that stock movements and consumption records change a material's count, and that editing
 * or deleting them undoes their effect. Exactly one alarm record must result when the count drops
 * below AlarmCount. The count is read back through the material endpoint after each stage.
 */
using System.Net;
using Xunit;

namespace Zalvotia.Ics.MaterialManagement.Tests;

public class StockTests(MaterialManagementFactory factory) : MaterialManagementTestBase(factory)
{
    private const string Inventory = "/api/ics/material-management/records/inventory";
    private const string Consume = "/api/ics/material-management/materials/consume-record";
    private const string Alarms = "/api/ics/material-management/materials/count-alarm-record";

    private async Task<double> CountAsync(Guid material) => Number(await GetAsync($"{MaterialsUrl}/{material}"), "count");

    [Fact]
    public async Task Movements_and_consumption_move_stock_and_raise_an_alarm_below_AlarmCount()
    {
        var material = await CreateMaterialAsync("S-1", alarmCount: 5);
        // From the created count of 4, type 0 adds 6 to give 10, type 1 takes 3 to give 7, and
        // consuming 4 leaves 3.
        await PostAsync(Inventory, new { materialId = material, type = 0, count = 6 });
        var outMovement = await PostAsync(Inventory, new { materialId = material, type = 1, count = 3 });
        var consumption = await PostAsync(Consume, new { materialId = material, count = 4 });
        Assert.Equal(3, await CountAsync(material));
        // Cutting the consumption from 4 to 1 gives back 3 (to 6), and deleting the out movement
        // gives back 3 more, to 9.
        await PutAsync($"{Consume}/{consumption}", new { materialId = material, count = 1 });
        await DeleteAsync($"{Inventory}/{outMovement}");
        Assert.Equal(9, await CountAsync(material));
        await DeleteAsync($"{Consume}/{consumption}");
        Assert.Equal(10, await CountAsync(material));

        // Only the drop to 3 is below 5; 7, 6, 9 and 10 are not. So one alarm holds the count and
        // threshold at that moment.
        var alarm = Assert.Single((await GetAsync($"{Alarms}?MaterialId={material}")).GetProperty("items").EnumerateArray());
        Assert.Equal((3, 5), (Number(alarm, "count"), Number(alarm, "alarmCount")));
        Assert.Equal(3, Number(await GetAsync($"{Alarms}/{alarm.GetProperty("id")}"), "count"));
        // A material id that does not exist makes the inventory post answer 404.
        var unknown = new { materialId = Guid.NewGuid(), type = 0, count = 1 };
        Assert.Equal(HttpStatusCode.NotFound, (await SendAsync(HttpMethod.Post, Inventory, unknown)).StatusCode);
    }
}
