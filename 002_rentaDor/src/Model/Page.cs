/*
 * Describes one page in the app's navigation: its level, the division tab index, caption, relative
 * URL, an optional URL with query, activation time, local actions and a link to its parent page.
 * Properties with backing fields raise PropertyChanged through the private helper. The
 * auto-properties and the public DivisionIndex field raise nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace rentaDor.Model
{
    /// <summary>
    /// Страница
    /// </summary>
    public class Page : INotifyPropertyChanged
    {
        #region Constructors
        /// <summary>
        /// Конструктор
        /// </summary>
        public Page()
        {
            // The parameterless form sets these three strings to empty strings; UrlAndQuery is
            // still null.
            Caption = "";
            Url = "";
            AdditionalInfo = "";
        }
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="level">Уровень страницы</param>
        /// <param name="divisionindex">Индекс вкладки/"раздела" в главном реестре</param>
        /// <param name="caption">Наименование страницы</param>
        /// <param name="url">Относительный путь к файлу странице</param>
        public Page(int level, int divisionindex, string caption, string url = "")
        {
            // AdditionalInfo and UrlAndQuery are not set here and remain null, whereas url becomes
            // an empty string when it is omitted.
            Level = level;
            Caption = caption;
            Url = url;
            DivisionIndex = divisionindex;
        }
        #endregion
        #region Properties

        private int _level;
        /// <summary>
        /// Уровень страницы. 1- первый уровень, 2 - второй уровень, 3 - третий уровень, 4-попап
        /// </summary>
        public int Level
        {
            get { return _level; }
            set
            {
                _level = value;
                OnPropertyChanged("Level");
            }
        }
        /// <summary>
        /// Индекс вкладки/"раздела" в главном реестре
        /// </summary>
        public int DivisionIndex;
        private string _caption;
        /// <summary>
        /// Наименование страницы в боковой панели или вкладки
        /// </summary>
        public string Caption
        {
            get { return _caption; }
            set
            {
                _caption = value;
                OnPropertyChanged("Caption");
            }
        }
        private string _url;
        /// <summary>
        /// Ссылка ссылка на страницу
        /// </summary>
        public string Url
        {
            get { return _url; }
            set
            {
                _url = value;
                OnPropertyChanged("Url");
            }
        }
        /// <summary>
        /// This value is kept apart from Url and is never derived from it; neither constructor sets
        /// it.
        /// </summary>
        private string _urlandquery;
        /// <summary>
        /// Ссылка ссылка на страницу
        /// </summary>
        public string UrlAndQuery
        {
            get { return _urlandquery; }
            set
            {
                _urlandquery = value;
                OnPropertyChanged("UrlAndQuery");
            }
        }
        /// <summary>
        /// Время активации страницы
        /// </summary>
        public DateTime ActivationTime { get; set; }
        /// <summary>
        /// Время активации страницы в TimeTicks
        /// </summary>
        public long ActivationTimeTicks { get; set; }
        /// <summary>
        /// Доступные локальным действия
        /// </summary>
        public List<BAction> LocalActions { get; set; }
        /// <summary>
        /// Индекс страницы
        /// </summary>
        public int Index { get; set; }
        /// <summary>
        /// Доп. информация
        /// </summary>
        public string AdditionalInfo { get; set; }
        /// <summary>
        /// The parent link is null until assigned; neither constructor sets it.
        /// </summary>
        private Page _parentpage;
        /// <summary>
        /// Родительская страница
        /// </summary>
        public Page ParentPage
        {
            get { return _parentpage; }
            set
            {
                _parentpage = value;
                OnPropertyChanged("ParentPage");
            }
        }
        #endregion
        #region Private
        private void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            // The handler is copied to a local first, so it cannot become null between the check
            // and the call.
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
    }
}
