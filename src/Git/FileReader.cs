/*
 * Describes a parsed sheet and loads spreadsheets. ExcelLoad opens each .xlsx file in one
 * directory with EPPlus and reads the first three rows of every non-empty worksheet, taking the
 * trimmed text of each cell. Play returns false when Init fails and true otherwise.
 */
using OfficeOpenXml;
using System.Collections.Generic;
using System.IO;

namespace Server.Git {
    public class sheet {
        #region item name
        public string name { get; }
        #endregion
        #region item variable
        public List<string> variable { get; }
        #endregion
        #region item type
        public List<string> type { get; }
        #endregion
        #region data
        public Dictionary<long, Dictionary<string, object>> dicViewer { get; }
        #endregion
    }

    partial class ExcelManager {
        public List<sheet> sheets {
            get;
        }

        #region 실행
        public bool Play() {
            if (Init() == false)
                return false;
            return true;
        }
        #endregion

        #region 엑셀파일 가져오기
        public bool ExcelLoad(string path) {
            DirectoryInfo directory = new(path);
            // GetFiles lists only the top level of the directory and throws
            // DirectoryNotFoundException when the path does not exist.
            FileInfo[] fileInfos = directory.GetFiles();
            foreach (FileInfo fileInfo in fileInfos) {
                // A null entry ends the whole load with false, skipping any files that come after
                // it.
                if (fileInfo == null)
                    return false;
                // The comparison is case-sensitive, so a file ending in .XLSX is skipped.
                if (fileInfo.Extension != ".xlsx")
                    continue;

                // The package is disposed at the end of each loop pass, before the next file is
                // opened.
                using var package = new ExcelPackage(fileInfo);

                foreach (ExcelWorksheet worksheet in package.Workbook.Worksheets) {
                    // An empty worksheet has no Dimension and is skipped.
                    if (worksheet?.Dimension == null)
                        continue;
                    // EPPlus rows and columns start at 1. Row 1 is read across every column up to
                    // Dimension.End.Column, while rows 2 and 3 break after column 1.
                    for (int j = 1; j <= 3; j++) {
                        for (int i = 1; i <= worksheet.Dimension.End.Column; i++) {
                            // An empty cell gives null here, because of the ?. operator, instead
                            // of an empty string.
                            string cell = worksheet.Cells[j, i].Value?.ToString().Trim();
                            if (j == 3) {
                                // data
                                break;
                            }
                            else if (j == 2) {
                                // Type

                                break;
                            }
                            else {
                                // Tag
                            }
                        }
                    }
                }
            }
            return true;
        }
        #endregion
    }
}
