/*
 * Supplies fixed project folder names and format-based Unity folder paths built from a category
 * name. The three fixed names are set together on the first read of any of their properties.
 */
using UnityEngine;

namespace TORTEVIO.Generation.T
{
    public static class PathsInfo
    {
        /// <summary>
        /// _isInit guards Init, so the three values are assigned once, before the first read.
        /// </summary>
        private static bool _isInit = false;
        private static string _rootProjectsFolder = null;
        private static string _rawShareFolder = null;
        private static string _rawUnityShareFolder = null;

        private static void Init()
        {
            _rootProjectsFolder = "X:\\Projects";
            _rawShareFolder = "MiniGameWorldClient_Unity\\Assets\\Share";
            _rawUnityShareFolder = "MiniGameWorldClient_Unity\\Assets\\UnityShare";
            _isInit = true;
        }

        public static string RootProjectsFolder
        {
            get
            {
                if (!_isInit)
                {
                    Init();
                }

                return _rootProjectsFolder;
            }
        }

        public static string ShareFolder
        {
            get
            {
                if (!_isInit)
                {
                    Init();
                }

                return _rawShareFolder;
            }
        }

        public static string UnityShareFolder
        {
            get
            {
                if (!_isInit)
                {
                    Init();
                }

                return _rawUnityShareFolder;
            }
        }

        /// <summary>
        /// {0} is replaced by the category folder passed to the getters below.
        /// </summary>
        private static string _rawUnityProjectFolder = "{0}Client_Unity\\Assets";

        public static string GetUnitypProjectsFolder(string categoryFolder)
        {
            // The category is appended to the format string before formatting, so it appears
            // twice: "Puzzle" gives "PuzzleClient_Unity\Assets\Puzzle". Braces inside it would be
            // read as format items.
            return string.Format(_rawUnityProjectFolder + "\\" + categoryFolder, categoryFolder);
        }

        public static string GetUnityMainAssetsFolder(string categoryFolder)
        {
            // Same template ending in MainAssets, e.g. "PuzzleClient_Unity\Assets\MainAssets". The
            // result carries no root folder.
            return string.Format(_rawUnityProjectFolder + "\\MainAssets", categoryFolder);
        }

        public static string GetUnityMoveAssetsFolder(string categoryFolder)
        {
            return string.Format(_rawUnityProjectFolder + "\\MainAssets", categoryFolder);
        }
    }
}
