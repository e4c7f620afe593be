/*
 * Stand-in for Telerik UI for WPF's RadDataPager (Telerik.Windows.Controls.Data.dll), written from
 * rentaDor's callers: Page1, Page2, Page4, Page5, pageLicenses and WScanPOView place one as DGPager
 * under their grid, next to the view models' PageSize and PageIndex. It pages Source: PagedSource
 * holds the items of page PageIndex, PageSize items a page (all items while PageSize is 0), and is
 * rebuilt when Source, its items, PageSize or PageIndex change; its two buttons step between pages.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Telerik.Windows.Controls
{
    public class RadDataPager : ContentControl
    {
        public static readonly DependencyProperty SourceProperty = DependencyProperty.Register(
            nameof(Source), typeof(IEnumerable), typeof(RadDataPager), new PropertyMetadata(null, OnSourceChanged));

        public static readonly DependencyProperty PageSizeProperty = DependencyProperty.Register(
            nameof(PageSize), typeof(int), typeof(RadDataPager), new PropertyMetadata(0, OnPagingChanged));

        public static readonly DependencyProperty PageIndexProperty = DependencyProperty.Register(
            nameof(PageIndex), typeof(int), typeof(RadDataPager),
            new FrameworkPropertyMetadata(0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnPagingChanged));

        private static readonly DependencyPropertyKey PagedSourcePropertyKey = DependencyProperty.RegisterReadOnly(
            nameof(PagedSource), typeof(IEnumerable), typeof(RadDataPager), new PropertyMetadata(null));

        public static readonly DependencyProperty PagedSourceProperty = PagedSourcePropertyKey.DependencyProperty;

        private readonly TextBlock _pageText = new TextBlock { VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(8, 0, 8, 0) };

        public RadDataPager()
        {
            var previous = new Button { Content = "<", MinWidth = 24 };
            previous.Click += (sender, e) => PageIndex = Math.Max(PageIndex - 1, 0);
            var next = new Button { Content = ">", MinWidth = 24 };
            next.Click += (sender, e) => PageIndex = Math.Min(PageIndex + 1, PageCount - 1);

            var panel = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Center };
            panel.Children.Add(previous);
            panel.Children.Add(_pageText);
            panel.Children.Add(next);
            Content = panel;
            Refresh();
        }

        /// <summary>
        /// The items to page.
        /// </summary>
        public IEnumerable Source
        {
            get => (IEnumerable)GetValue(SourceProperty);
            set => SetValue(SourceProperty, value);
        }

        /// <summary>
        /// Items on one page; 0 shows every item on one page.
        /// </summary>
        public int PageSize
        {
            get => (int)GetValue(PageSizeProperty);
            set => SetValue(PageSizeProperty, value);
        }

        /// <summary>
        /// The page shown, counted from 0.
        /// </summary>
        public int PageIndex
        {
            get => (int)GetValue(PageIndexProperty);
            set => SetValue(PageIndexProperty, value);
        }

        /// <summary>
        /// The items of the page shown, for the grid to display.
        /// </summary>
        public IEnumerable PagedSource => (IEnumerable)GetValue(PagedSourceProperty);

        /// <summary>
        /// How many pages Source fills; at least 1.
        /// </summary>
        private int PageCount { get; set; } = 1;

        private static void OnSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var pager = (RadDataPager)d;
            if (e.OldValue is INotifyCollectionChanged oldItems)
                oldItems.CollectionChanged -= pager.OnItemsChanged;
            if (e.NewValue is INotifyCollectionChanged newItems)
                newItems.CollectionChanged += pager.OnItemsChanged;
            pager.Refresh();
        }

        private static void OnPagingChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((RadDataPager)d).Refresh();
        }

        private void OnItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            Refresh();
        }

        private void Refresh()
        {
            var items = Source?.Cast<object>().ToList() ?? new List<object>();
            PageCount = PageSize > 0 ? Math.Max((items.Count + PageSize - 1) / PageSize, 1) : 1;
            var page = Math.Min(Math.Max(PageIndex, 0), PageCount - 1);
            SetValue(PagedSourcePropertyKey, PageSize > 0 ? items.Skip(page * PageSize).Take(PageSize).ToList() : items);
            _pageText.Text = $"{page + 1} / {PageCount}";
        }
    }
}
