/*
 * Base for the spreadsheet-to-JSON converters. It holds a Crypto and a restart flag, points
 * repositoryPath at STATICS.EXCEL_SQL_URL, and lists the file names of one extension in a
 * directory. Each subclass supplies ChangeScript.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Server.System;

namespace Server.Git {
    public abstract class AbstractGit {
        #region 데이터 선언
        public Crypto crypto;
        public bool isRestart = false;
        #endregion
        #region 초기화
        public void Init() {

        }
        #endregion
        #region 체인지 스크립트
        public abstract string ChangeScript();
        #endregion
        #region 파일주소 지정
        public string repositoryPath {
            get {
                return STATICS.EXCEL_SQL_URL;
            }
        }
        #endregion
        #region 파일 뽑아오기
        /// <summary>
        /// Only top-level files are listed. extension must include the dot and match case exactly,
        /// because FileInfo.Extension is compared with !=. A missing directory gives an empty list.
        /// </summary>
        public List<string> GetFiles(string directoryPath, string extension) {
            List<string> fileList = new List<string>();
            try {
                DirectoryInfo rootDirectory = new DirectoryInfo(directoryPath);
                if (rootDirectory == null) {
                    return fileList;
                }
                if (!rootDirectory.Exists) {
                    return fileList;
                }
                FileInfo[] fileNames = rootDirectory.GetFiles();
                if (fileNames == null) {
                    return fileList;
                }
                if (fileNames.Length <= 0) {
                    return new List<string>();
                }
                foreach (FileInfo file in fileNames) {
                    if (file == null)
                        continue;

                    if (file.Extension != extension)
                        continue;
                    // Every ".json" in the name is removed, so with extension ".json", items.json
                    // becomes items, while items.xlsx under ".xlsx" stays items.xlsx.
                    fileList.Add(file.Name.Replace(".json", ""));
                }

                return fileList;
            } catch(Exception ex) {
                // Exceptions from file access are written to the console, and the names collected
                // so far are returned.
                Console.WriteLine(ex);
            }

            return fileList;
        }

        #endregion
    }
}
