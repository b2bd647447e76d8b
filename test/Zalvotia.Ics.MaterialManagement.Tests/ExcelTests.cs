/*
 * Checks the stock import template download. Two materials are created out of code order, the file
 * is fetched over HTTP, and its first sheet is read back with NPOI to check the title, header and
 * data rows.
 */
using NPOI.XSSF.UserModel;
using Xunit;

namespace Zalvotia.Ics.MaterialManagement.Tests;

public class ExcelTests(MaterialManagementFactory factory) : MaterialManagementTestBase(factory)
{
    [Fact]
    public async Task The_import_template_lists_every_material_in_styled_rows()
    {
        await CreateMaterialAsync("E-2", supplier: "Acme");
        await CreateMaterialAsync("E-1");

        var response = await SendAsync(HttpMethod.Get, "/api/ics/material-management/records/excel/inventory-model");
        Assert.Equal("application/vnd.ms-excel", response.Content.Headers.ContentType.MediaType);
        Assert.StartsWith("Material stock import template_", response.Content.Headers.ContentDisposition.FileNameStar);
        var sheet = new XSSFWorkbook(await response.Content.ReadAsStreamAsync()).GetSheetAt(0);
        var rows = Enumerable.Range(0, 5).Select(sheet.GetRow).ToArray();
        // E-1 must come before E-2 even though E-2 was created first, so the data rows are
        // expected in code order.
        Assert.Equal(["Material stock import template", "Time", "Code", "E-1", "E-2"], rows.Select(row => row.GetCell(0).StringCellValue));
        Assert.Equal(["", "Acme"], rows[3..].Select(row => row.GetCell(5).StringCellValue));
        // Column 8 holds 4, the count that CreateMaterialAsync gives every material.
        Assert.Equal(4, rows[4].GetCell(8).NumericCellValue);
        Assert.Equal(rows[3].GetCell(8).CellStyle.Index, rows[4].GetCell(8).CellStyle.Index);
    }
}
