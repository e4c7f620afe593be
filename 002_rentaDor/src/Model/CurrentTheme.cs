/*
 * Keeps the active colour scheme in static fields that tile and table models read when they are
 * built or repainted. SetCurrentTheme copies one Colors entry from the private ThemeColors list
 * into those fields, so it must run before any ScanNetInfo is created; until then every field is
 * null. Colours are stored as strings, either #RRGGBB values or named colours such as "White", and
 * image entries are file-name suffixes appended to a tile's image path. Tiles copy these strings
 * when they are assigned, so changing the scheme later leaves existing tiles unchanged until their
 * own setters run again.
 */
using System.Collections.Generic;
using rentaDor.ViewModel;

namespace rentaDor.Model
{
    /// <summary>
    /// Текущая цветовая схема
    /// </summary>

    public static class CurrentTheme
    {
        #region Определение имен переменных

        /// <summary>
        /// Names read as element, then status, then state: TileForegroundStatusOkSelected is the
        /// tile text colour for a computer with Ok status whose tile is selected. Default, Focused
        /// and Selected are the three tile states.
        /// </summary>
        public static string TileBackgroundDefault;
        public static string TileBackgroundFocused;
        public static string TileBackgroundSelected;
        public static string TileBorderBrushDefault;
        public static string TileBorderBrushFocused;
        public static string TileBorderBrushSelected;
        public static string TileRectangleFill;
        public static string TileForegroundStatusOkDefault;
        public static string TileForegroundStatusOkFocused;
        public static string TileForegroundStatusOkSelected;
        /// <summary>
        /// Default is also a status: TileForegroundStatusDefaultDefault is the text colour of an
        /// unselected tile whose status is neither Ok nor Error, and every ScanNetInfo constructor
        /// starts its tile with it.
        /// </summary>
        public static string TileForegroundStatusDefaultDefault;
        public static string TileForegroundStatusDefaultFocused;
        public static string TileForegroundStatusDefaultSelected;
        public static string TileForegroundStatusErrorDefault;
        public static string TileForegroundStatusErrorFocused;
        public static string TileForegroundStatusErrorSelected;
        /// <summary>
        /// SetCurrentTheme copies the Unknow fields like the others, but ScanNetInfo's colour logic
        /// chooses only among the Ok, Error and Default sets.
        /// </summary>
        public static string TileForegroundStatusUnknowDefault;
        public static string TileForegroundStatusUnknowFocused;
        public static string TileForegroundStatusUnknowSelected;
        /// <summary>
        /// Image fields hold only the end of a file name, such as "StatusOkSelected.png", which
        /// ScanNetInfo joins to its ComputerTile40 path prefix.
        /// </summary>
        public static string TileImageStatusOkDefault;
        public static string TileImageStatusOkFocused;
        public static string TileImageStatusOkSelected;
        public static string TileImageStatusDefaultDefault;
        public static string TileImageStatusDefaultFocused;
        public static string TileImageStatusDefaultSelected;
        public static string TileImageStatusErrorDefault;
        public static string TileImageStatusErrorFocused;
        public static string TileImageStatusErrorSelected;
        /// <summary>
        /// Table fields colour the text of a computer's row and vary only by status, with no state
        /// variants.
        /// </summary>
        public static string TableForegroundStatusDefault;
        public static string TableForegroundStatusOk;
        public static string TableForegroundStatusError;
        public static string TableForegroundStatusUnknow;
        #endregion
        #region Установка цветовой схемы

        /// <summary> Установка текущей цветовой схемы </summary>
        /// <param name="themeId">id выбранной цветовой схемы</param>
        public static void SetCurrentTheme(int themeId)
        {
            //Плитки
            TileBackgroundDefault = ThemeColors[themeId].TileBackgroundDefault;
            // Every line indexes ThemeColors[themeId]. The list holds a single scheme, so only 0
            // is valid; any other id throws ArgumentOutOfRangeException at the first assignment
            // above, before any field changes.
            TileBackgroundFocused = ThemeColors[themeId].TileBackgroundFocused;
            TileBackgroundSelected = ThemeColors[themeId].TileBackgroundSelected;
            TileBorderBrushDefault = ThemeColors[themeId].TileBorderBrushDefault;
            TileBorderBrushFocused = ThemeColors[themeId].TileBorderBrushFocused;
            TileBorderBrushSelected = ThemeColors[themeId].TileBorderBrushSelected;
            // The copy goes field by field, so a field added to both Colors and this class takes
            // effect only once it gets its own assignment here.
            TileForegroundStatusDefaultDefault = ThemeColors[themeId].TileForegroundStatusDefaultDefault;
            TileForegroundStatusDefaultFocused = ThemeColors[themeId].TileForegroundStatusDefaultFocused;
            TileForegroundStatusDefaultSelected = ThemeColors[themeId].TileForegroundStatusDefaultSelected;
            TileForegroundStatusOkDefault = ThemeColors[themeId].TileForegroundStatusOkDefault;
            TileForegroundStatusOkFocused = ThemeColors[themeId].TileForegroundStatusOkFocused;
            TileForegroundStatusOkSelected = ThemeColors[themeId].TileForegroundStatusOkSelected;
            TileForegroundStatusErrorDefault = ThemeColors[themeId].TileForegroundStatusErrorDefault;
            TileForegroundStatusErrorFocused = ThemeColors[themeId].TileForegroundStatusErrorFocused;
            TileForegroundStatusErrorSelected = ThemeColors[themeId].TileForegroundStatusErrorSelected;
            TileForegroundStatusUnknowDefault = ThemeColors[themeId].TileForegroundStatusUnknowDefault;
            TileForegroundStatusUnknowFocused = ThemeColors[themeId].TileForegroundStatusUnknowFocused;
            TileForegroundStatusUnknowSelected = ThemeColors[themeId].TileForegroundStatusUnknowSelected;
            // ScanNetInfo reads these suffixes whenever it rebuilds ImageDefault and
            // ImageSelected, for example ImageName + TileImageStatusOkDefault.
            TileImageStatusDefaultDefault = ThemeColors[themeId].TileImageStatusDefaultDefault;
            TileImageStatusDefaultFocused = ThemeColors[themeId].TileImageStatusDefaultFocused;
            TileImageStatusDefaultSelected = ThemeColors[themeId].TileImageStatusDefaultSelected;
            TileImageStatusOkDefault = ThemeColors[themeId].TileImageStatusOkDefault;
            TileImageStatusOkFocused = ThemeColors[themeId].TileImageStatusOkFocused;
            TileImageStatusOkSelected = ThemeColors[themeId].TileImageStatusOkSelected;
            TileImageStatusErrorDefault = ThemeColors[themeId].TileImageStatusErrorDefault;
            TileImageStatusErrorFocused = ThemeColors[themeId].TileImageStatusErrorFocused;
            TileImageStatusErrorSelected = ThemeColors[themeId].TileImageStatusErrorSelected;
            //Таблица
            TableForegroundStatusDefault = ThemeColors[themeId].TableForegroundStatusDefault;
            TableForegroundStatusOk = ThemeColors[themeId].TableForegroundStatusOk;
            TableForegroundStatusError = ThemeColors[themeId].TableForegroundStatusError;
            // Scheme 0 is the default and sits first in the list, because index 0 is the only id
            // known to exist.
            TableForegroundStatusUnknow = ThemeColors[themeId].TableForegroundStatusUnknow;
        }
        #endregion
        #region Настройки цветовых схем

        /// <summary> Цветовые схемы </summary>
        static List<Colors> ThemeColors = new List<Colors>()
        {
            //Схема 0 - по умолчанию (всегда первая)
            new Colors()
            {
                //Плитки
                TileBackgroundDefault = "#e8e8ec", //пустой фон
                TileBackgroundFocused = "#d0d1d7", //пустой фон
                TileBackgroundSelected = "#25a0da", //фон выбранной пустой плитки
                TileBorderBrushDefault = "#d0d1d7", //бордюр пустой плитки
                TileBorderBrushFocused = "#c1c2c8", //бордюр пустой плитки
                TileBorderBrushSelected = "#238fc2", //бордюр выбранной пустой плитки
                TileForegroundStatusOkDefault = "#0793dc", //цвет текста на плитке компьютера со статусом ОК
                TileForegroundStatusOkFocused = "#0793dc", //цвет текста на плитке компьютера со статусом ОК
                TileForegroundStatusOkSelected = "White", //цвет текста на выбранной плитке компьютера со статусом ОК
                TileForegroundStatusDefaultDefault = "Black", //цвет текста на плитке компьютера со статусом Default
                TileForegroundStatusDefaultFocused = "#797979", //цвет текста на плитке компьютера со статусом Default
                TileForegroundStatusDefaultSelected = "#c9c9c9", //цвет текста на выбранной плитке компьютера со статусом Default
                TileForegroundStatusErrorDefault = "#797979", //цвет текста на плитке компьютера со статусом Error
                TileForegroundStatusErrorFocused = "#797979", //цвет текста на плитке компьютера со статусом Error
                TileForegroundStatusErrorSelected = "#c9c9c9", //цвет текста на выбранной плитке компьютера со статусом Error
                TileForegroundStatusUnknowDefault = "Black", //цвет текста на плитке компьютера со статусом Unknow
                TileForegroundStatusUnknowFocused = "Black", //цвет текста на плитке компьютера со статусом Unknow
                TileForegroundStatusUnknowSelected = "White", //цвет текста на выбранной плитке компьютера со статусом Unknow
                TileImageStatusDefaultDefault = "StatusDefaultDefault.png", //иконка компьютера по умолчанию со статусом Default
                TileImageStatusDefaultFocused = "StatusDefaultFocused.png", //иконка компьютера по умолчанию со статусом Default
                TileImageStatusDefaultSelected = "StatusDefaultSelected.png", //иконка компьютера по умолчанию со статусом Default
                TileImageStatusOkDefault = "StatusOkDefault.png", //иконка компьютера по умолчанию со статусом Ok
                TileImageStatusOkFocused = "StatusOkFocused.png", //иконка компьютера по умолчанию со статусом Ok
                TileImageStatusOkSelected = "StatusOkSelected.png", //иконка компьютера по умолчанию со статусом Ok
                TileImageStatusErrorDefault = "StatusErrorDefault.png",
                TileImageStatusErrorFocused = "StatusErrorFocused.png",
                TileImageStatusErrorSelected = "StatusErrorSelected.png",
                 //Таблица
                TableForegroundStatusDefault = "#797979", //цвет текста в таблице со статусом Default
                TableForegroundStatusOk = "#0793dc", //цвет текста в таблице со статусом Ok
                TableForegroundStatusError = "#797979", //цвет текста в таблице со статусом Error
                TableForegroundStatusUnknow = "Black" //цвет текста в таблице со статусом Unknow

            }
            
        };
        #endregion
    }

    /// <summary>
    /// Цветовые схемы
    /// </summary>
    public class Colors
    {
        #region Плитки

        /// <summary>
        /// Colors holds one complete scheme. ThemeColors fills it with an object initializer, so
        /// any field the initializer leaves out stays null, and SetCurrentTheme copies that null.
        /// </summary>
        public string TileBackgroundDefault;
        public string TileBackgroundFocused;
        public string TileBackgroundSelected;
        public string TileBorderBrushDefault;
        public string TileBorderBrushFocused;
        public string TileBorderBrushSelected;
        /// <summary>
        /// Field order here differs from CurrentTheme's, with Ok listed before Default, which has
        /// no effect because SetCurrentTheme copies by name.
        /// </summary>
        public string TileForegroundStatusOkDefault;
        public string TileForegroundStatusOkFocused;
        public string TileForegroundStatusOkSelected;
        public string TileForegroundStatusDefaultDefault;
        public string TileForegroundStatusDefaultFocused;
        public string TileForegroundStatusDefaultSelected;
        public string TileForegroundStatusErrorDefault;
        public string TileForegroundStatusErrorFocused;
        public string TileForegroundStatusErrorSelected;
        public string TileForegroundStatusUnknowDefault;
        public string TileForegroundStatusUnknowFocused;
        public string TileForegroundStatusUnknowSelected;
        public string TileImageStatusOkDefault;
        public string TileImageStatusOkFocused;
        public string TileImageStatusOkSelected;
        public string TileImageStatusDefaultDefault;
        public string TileImageStatusDefaultFocused;
        public string TileImageStatusDefaultSelected;
        public string TileImageStatusErrorDefault;
        public string TileImageStatusErrorFocused;
        public string TileImageStatusErrorSelected;
        #endregion
        #region Таблица

        /// <summary>
        /// The table has four status colours and no state variants. In scheme 0, Ok rows use the
        /// same "#0793dc" as Ok tile text.
        /// </summary>
        public string TableForegroundStatusDefault;
        public string TableForegroundStatusOk;
        public string TableForegroundStatusError;
        public string TableForegroundStatusUnknow;
        #endregion
    }
}
