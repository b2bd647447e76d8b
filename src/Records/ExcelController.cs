/*
 * Builds a downloadable Excel import template for stock in/out records. It loads every material,
 * opens a workbook template from disk, stamps a localized title and the current time into the top
 * rows, and writes one material per row before returning the serialized workbook as a file.
 */
using Zalvotia.Ics.MaterialManagement.Localization;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Volo.Abp;
using Volo.Abp.AspNetCore.Mvc;
using Zalvotia.Ics.MaterialManagement.Materials;
using Zalvotia.Ics.MaterialManagement.Materials.Dtos;
using NPOI.HSSF.UserModel;
using System.IO;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Volo.Abp.DependencyInjection;

namespace Zalvotia.Ics.MaterialManagement.Records;

[RemoteService(Name = "MaterialManagement")]
[Route("/api/ics/material-management/records/excel")]
public class ExcelController : MaterialManagementController
{
    private readonly ICpmMaterialAppService _service;

    public ExcelController(ICpmMaterialAppService service)
    {
        _service = service;
    }

    /// <summary>
    /// 获取入出库导入Excel文件模板
    /// </summary>
    [HttpGet]
    [Route("inventory-model")]
    public async Task<IActionResult> GetInventoryModelAsync()
    {
        //获取物料
        var materials = await _service.GetAllListAsync();
        var fileData = await GetInventoryModelExcelDataAsync(materials.Items);
        // The download name is the localized title plus a local yyyyMMddHHmmss timestamp, so
        // downloads made in different seconds get distinct names.
        return File(fileData, "application/vnd.ms-excel", $"{L["CpmMaterialInventoryExcelModel"]}_{DateTime.Now.ToString("yyyyMMddHHmmss")}.xlsx");
    }

    private async Task<byte[]> GetInventoryModelExcelDataAsync(IReadOnlyList<CpmMaterialDto> list)
    {
        // A relative path, resolved against the process's current working directory, so the
        // template must be deployed there.
        var templateFile = "Records/Record.xlsx";
        using (var fs = new FileStream(templateFile, FileMode.Open, FileAccess.Read))
        {
            var book = new XSSFWorkbook(fs);
            var sheet = book.GetSheetAt(0);
            sheet.GetRow(0).GetCell(0)
                .SetCellValue(L["CpmMaterialInventoryExcelModel"]);
            // Rows 0 and 1 and their first cells must already exist in the template, because here
            // they are read without GetRowCell's create fallback.
            var timeRow = sheet.GetRow(1);
            timeRow.GetCell(0)
                .SetCellValue(L["CpmMaterialInventoryExcelModel:DataTime"]);
            timeRow.GetCell(1)
                .SetCellValue(DateTime.Now);
            if (list != null && list.Count > 0)
            {
                // Zero-based row 3 is the sample row, copied Count-1 times; for example, three
                // materials copy row 3 to rows 4 and 5, then rows 3 to 5 are filled. With a null
                // or empty list the sample row stays untouched.
                var startRow = 3;
                for (int i = 1; i < list.Count; i++)
                {
                    sheet.CopyRow(startRow, startRow + i);
                }
                for (int i = 0; i < list.Count; i++)
                {
                    var currentRow = sheet.GetRow(startRow + i);
                    var record = list[i];
                    SetRowCellValue(currentRow, 0, record.Code);
                    SetRowCellValue(currentRow, 1, record.Name);
                    SetRowCellValue(currentRow, 2, record.Model);
                    SetRowCellValue(currentRow, 3, record.Unit);
                    SetRowCellValue(currentRow, 4, record.Price);
                    // A material without a supplier gets an empty string rather than null.
                    SetRowCellValue(currentRow, 5, record.Supplier?.Name ?? "");
                    SetRowCellValue(currentRow, 6, record.Manufacturer);
                    SetRowCellValue(currentRow, 7, record.Agent);
                    SetRowCellValue(currentRow, 8, record.Count);
                }
            }
            byte[] filecontent;
            using (MemoryStream ms = new())
            {
                // The true argument keeps the memory stream open after writing, so its bytes can
                // still be read.
                book.Write(ms, true);
                filecontent = await ms.GetAllBytesAsync();
                ms.Close();
            }
            book.Close();
            return filecontent;
        }
    }
    /// <summary>
    /// Returns the existing cell at that column, or creates it when the row has none.
    /// </summary>
    private static ICell GetRowCell(IRow row, int cellNum)
    {
        var cell = row.GetCell(cellNum);
        return cell ?? row.CreateCell(cellNum);
    }
    private static void SetRowCellValue(IRow row, int cellNum, string value) => GetRowCell(row, cellNum)
        .SetCellValue(value);
    private static void SetRowCellValue(IRow row, int cellNum, double value) => GetRowCell(row, cellNum)
        .SetCellValue(value);
}
