/*
 * Tests for ExcelManager and XlsxToJson over temporary folders. A workbook is written with EPPlus,
 * then loading is checked with folders that hold it, that hold files that are not workbooks, or
 * that do not exist. GetFiles is checked for its case-sensitive extension filter and for stripping
 * the ".json" extension from the names it returns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using OfficeOpenXml;
using Server.Git;
using Server.System;
using Xunit;

namespace Server.Tests {
    public class SpreadsheetTests {
        /// <summary>
        /// Each call creates a new folder with a unique name under the temp path, so tests share no
        /// files.
        /// </summary>
        static string NewFolder() {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        }

        static void WriteWorkbook(string path) {
            // Deleting first makes the package start from an empty workbook instead of opening a
            // file already at that path.
            File.Delete(path);
            using ExcelPackage package = new ExcelPackage(new FileInfo(path));
            ExcelWorksheet worksheet = package.Workbook.Worksheets.Add("items");
            worksheet.Cells[1, 1].Value = "id";
            // Row one holds the headers, one padded with spaces, row two the text "int" and row
            // three a number. A second sheet with no cells is added after this.
            worksheet.Cells[1, 2].Value = " name ";
            worksheet.Cells[2, 1].Value = "int";
            worksheet.Cells[3, 1].Value = 7;
            package.Workbook.Worksheets.Add("empty");
            package.Save();
        }

        [Fact]
        public void PlayLoadsTheFolderOfStaticsUrl() {
            Directory.CreateDirectory(Path.GetDirectoryName(STATICS.URL));
            WriteWorkbook(STATICS.URL);
            Assert.True(new ExcelManager().Play());
        }

        [Fact]
        public void ExcelLoadReadsXlsxAndSkipsOtherFiles() {
            string folder = NewFolder();
            WriteWorkbook(Path.Combine(folder, "items.xlsx"));
            File.WriteAllText(Path.Combine(folder, "notes.txt"), "not a workbook");
            // An ".XLSX" file with text content still leaves ExcelLoad returning true, so only the
            // lowercase ".xlsx" extension is expected to be read.
            File.WriteAllText(Path.Combine(folder, "upper.XLSX"), "not a workbook");
            Assert.True(new ExcelManager().ExcelLoad(folder));
        }

        [Fact]
        public void ExcelLoadOnMissingFolderThrows() {
            Assert.Throws<DirectoryNotFoundException>(() => new ExcelManager().ExcelLoad(Path.Combine(NewFolder(), "missing")));
        }

        [Fact]
        public void GetFilesFiltersByExtensionAndStripsJson() {
            string folder = NewFolder();
            foreach (string name in new[] { "items.json", "upper.JSON", "items.xlsx" })
                File.WriteAllText(Path.Combine(folder, name), "");
            XlsxToJson converter = new XlsxToJson();

            Assert.Equal(new List<string> { "items" }, converter.GetFiles(folder, ".json"));
            Assert.Equal(new List<string> { "items.xlsx" }, converter.GetFiles(folder, ".xlsx"));
            // A folder that does not exist gives an empty list here, while ExcelLoad on such a
            // folder throws.
            Assert.Empty(converter.GetFiles(Path.Combine(folder, "missing"), ".json"));
        }
    }
}
